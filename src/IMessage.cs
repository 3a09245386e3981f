/// <summary>
/// Declares a marker type with no members, so implementing it requires nothing.
/// </summary>
public interface IMessage
{
}
