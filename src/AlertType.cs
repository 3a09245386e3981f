/// <summary>
/// Alert button layouts: a single OK, or a Yes/No choice.
/// </summary>
public enum AlertType
{
    OK = 0,
    YesNo = 1,
}
