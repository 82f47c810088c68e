/// <summary>
/// An action on a button object, commanded in executionOrder by ActionUtils, which waits while its
/// status is RUNNING.
/// </summary>
public interface IAction
{
    Status status { get; set; }
    int executionOrder { get; set; }

    void Command<T>(T arg1);
}
