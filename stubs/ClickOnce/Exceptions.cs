// Stand-in for the ClickOnce exceptions System.Deployment.Application.DeploymentDownloadException and
// InvalidDeploymentException.
using System;
using System.Runtime.Serialization;

namespace System.Deployment.Application
{
    /// <summary>
    /// A deployment or update could not be downloaded.
    /// </summary>
    [Serializable]
    public class DeploymentDownloadException : SystemException
    {
        public DeploymentDownloadException()
            : base("The deployment could not be downloaded.")
        {
        }

        public DeploymentDownloadException(string message)
            : base(message)
        {
        }

        public DeploymentDownloadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DeploymentDownloadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// There is no valid deployment (for example the application is not network-deployed).
    /// </summary>
    [Serializable]
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException()
            : base("The deployment is not valid.")
        {
        }

        public InvalidDeploymentException(string message)
            : base(message)
        {
        }

        public InvalidDeploymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected InvalidDeploymentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
