#!/bin/bash
# Builds both parts and tests each program's jobs under Mono; the last line counts them.
[ -n "$DISPLAY" ] || exec xvfb-run -a "$0" "$@"
cd "$(dirname "$0")" && dotnet build -v q -nologo >/dev/null || { echo "0 passed, 1 failed"; exit 1; }
export MONO_IOMAP=all
root=$PWD t=$(mktemp -d) pass=0 fail=0
trap 'rm -rf "$t"' EXIT
check() # name, got, want
{
    if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: got [$2], want [$3]"; fi
}
tool() { PROGRAMDATA=$1 mono "$root/src/Samples/bin/Debug/net48/CreateAppDataFolder.exe"; }
demo=$root/src/Jolly_Phonics_for_the_Whiteboard_Demo/bin/Debug/net48/Jolly_Phonics_for_the_Whiteboard_Demo.exe
setup=$root/src/Jolly_Phonics_for_the_Whiteboard_Setup/bin/Debug/net48/Jolly_Phonics_for_the_Whiteboard_Setup.exe
# Runs launcher $1 in folder $2, answers OK on the box titled $3 until it exits; prints the exit code and "box" if it came.
box()
{
    (cd "$2" && timeout 60 mono "$1") & local pid=$! w
    w=$(timeout 30 xdotool search --sync --name "^$3\$" | head -1)
    while [ -n "$w" ] && kill -0 $pid 2>/dev/null; do timeout 5 xdotool windowfocus --sync "$w" key Return 2>/dev/null; sleep 1; done
    wait $pid; echo "$? ${w:+box}"
}

tool "$t" >/dev/null
check "tool makes its folder" "$([ -d "$t/Example Tutoring Co" ] && echo made)" made
touch "$t/file"
check "tool under a file" "$(tool "$t/file")" "Error: Could not create application data directory. Please ensure you are an admin user and try again."

check "Demo starts Files' program" "$(cd stubs && mono "$demo")" "Jolly Phonics for the Whiteboard Demo stand-in started in $root/stubs"
mkdir -p "$t/empty" "$t/noexe/Files"
check "Demo without Files" "$(box "$demo" "$t/empty" "Error launching Setup!")" "0 box"
check "Demo, program missing" "$(box "$demo" "$t/noexe" "Error launching Demo!")" "0 box"

check "Setup starts Files' program" "$(cd stubs && mono "$setup")" "Jolly Phonics for the Whiteboard Setup stand-in started in $root/stubs"
check "Setup without Files" "$(box "$setup" "$t/empty" "Error launching Setup!")" "0 box"
check "Setup, program missing" "$(box "$setup" "$t/noexe" "Error launching Setup!")" "0 box"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
