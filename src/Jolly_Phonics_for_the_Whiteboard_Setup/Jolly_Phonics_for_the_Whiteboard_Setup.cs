/// <summary>
/// Entry point that creates a SetupJMP and runs its Setup method.
/// </summary>
public class Jolly_Phonics_for_the_Whiteboard_Setup
{
    public static void Main()
    {
        SetupJMP jmp = new SetupJMP();
        jmp.Setup();
    }
}
