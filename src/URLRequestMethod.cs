/// <summary>
/// HTTP method for a URLRequest; GET is value 0 and so the default.
/// </summary>
public enum URLRequestMethod
{
    GET = 0,
    POST = 1,
}
