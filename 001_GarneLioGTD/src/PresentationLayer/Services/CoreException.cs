using System;

namespace GarneLio.GTD.BusinessLayer.Services
{
    /// <summary>
    /// A fault of the program itself, with a title for its message.
    /// </summary>
    public class CoreException : Exception
    {
        public CoreException(string title, string message, Exception innerException) : base(message, innerException)
        {
            Title = title;
        }

        public string Title { get; private set; }
    }
}
