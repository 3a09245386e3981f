/*
 * Events a network connection reports: connect, failures, loss, disconnect and received data.
 */
namespace qualaRix
{
    public enum NetAction
    {
        None = 0,
        Connected = 1,
        Failed = 2,
        Lost = 3,
        Disconnect = 4,
        Received = 5,
        ConnectFailed = 6,
    }
}
