/*
 * Bundles a work description with its unit and requestor records into one read-only object that is
 * set once by the constructor.
 */
using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.ServiceWorker.Email
{
    public class InitialNotificationInformation
    {
        public readonly ContactInformation RequestorInformation;
        public readonly UnitInformation UnitInformation;
        public readonly string WorkDescription;

        /// <summary>
        /// Arguments are stored as given, with no null checks.
        /// </summary>
        public InitialNotificationInformation(string work, UnitInformation unit, ContactInformation requestor)
        {
            this.WorkDescription = work;
            this.RequestorInformation = requestor;
            this.UnitInformation = unit;
        }
    }
}
