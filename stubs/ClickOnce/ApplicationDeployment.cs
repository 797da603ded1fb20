// Stand-in for the ClickOnce class System.Deployment.Application.ApplicationDeployment. A program
// run here is never installed by a deployment server, so IsNetworkDeployed is false and there is
// no current deployment.
using System;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        /// <summary>
        /// Always false: this machine is never network-deployed.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Throws InvalidDeploymentException, as when the application is not network-deployed.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                throw NotDeployed();
            }
        }

        /// <summary>
        /// Never reached (no instance exists); throws InvalidDeploymentException.
        /// </summary>
        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            throw NotDeployed();
        }

        /// <summary>
        /// Never reached (no instance exists); throws InvalidDeploymentException.
        /// </summary>
        public bool Update()
        {
            throw NotDeployed();
        }

        private static InvalidDeploymentException NotDeployed()
        {
            return new InvalidDeploymentException("Application is not installed as a network deployment.");
        }
    }
}
