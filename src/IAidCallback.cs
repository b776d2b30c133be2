/// <summary>
/// Implementers receive every callback through one method taking a single string.
/// </summary>
public interface IAidCallback
{
    void CallbackAction(string iJsonParameters);
}
