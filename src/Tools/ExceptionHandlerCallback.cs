using System;

namespace Schedulr.Tools {
    /// <summary>
    /// Handles an exception that GuardedApplication caught.
    /// </summary>
    public delegate void ExceptionHandlerCallback(Exception exception);
}
