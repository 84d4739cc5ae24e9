using System;

namespace Briderix.Mail
{
    /// <summary>
    /// Receives the sender, the data, any exception from the asynchronous operation and the
    /// caller's token.
    /// </summary>
    public delegate void TcpAsyncCallback(TcpBase sender, Data data, Exception asyncEx, object userToken);
}
