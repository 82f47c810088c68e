/// <summary>
/// The states of an IAction; ActionUtils waits while an action is RUNNING.
/// </summary>
public enum Status
{
    IDLE,
    RUNNING,
    FINISHED
}
