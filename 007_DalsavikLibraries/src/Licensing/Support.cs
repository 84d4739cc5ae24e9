using System.Linq;
using Dalsavik.Libraries.Licensing;

namespace Dalsavik.Libraries.Licensing
{
    /// <summary>
    /// LicenseRequirement objects are used to specify requirements for a feature on a certain
    /// aspect of a license. For example, a call center license might have a requirement of at least 5 concurrent users
    /// </summary>
	[System.Diagnostics.DebuggerDisplay("LicenseRequirement { Definition?.LicensingApplicationName } ")]
	public class LicenseRequirement
    {
        /// <summary>
        /// The license definition used by this instance.
        /// </summary>
		public readonly LicenseDefinition Definition;

        ///<summary>
        ///<para>
        /// <c>overLimitFatal</c> determines how an over-subscription of the meter is treated.
        /// </para>
        /// <para>
        /// If <c>true</c>, any over-subscription of the meter becomes fatal and the
        /// application is not allowed to run. This does <b>not</b> affect the monthly metering.
        /// </para>
        /// <para>
        /// If <c>false</c>, over-subscription will not cause the application to cease; however,
        /// the user will still be notified of a metering problem.
        /// </para>
        ///</summary>
		public readonly bool OverLimitFatal;

        /// <summary>
        /// An instance of a class derived from SpecialLicenseRequirement, or null.
        /// </summary>
		public readonly SpecialLicenseRequirement SpecialRequirement;

        /// <summary>
        /// Create a new license requirement instance.
        /// </summary>
        /// <param name="definition">Which license definition to use</param>
        /// <param name="overLimitFatal">If <c>true</c>, then this requirement needs to be fully met for the application to startup. If <c>false</c>, then
        /// the requirement does not need to be fully met</param>
        /// <param name="specialRequirement">A speciallized license requirement instance, or null for a default license requirement instance.</param>
		public LicenseRequirement(LicenseDefinition definition, bool overLimitFatal = true, SpecialLicenseRequirement specialRequirement = null)
        {
			// Definition is stored as given, with no null check, so a null definition only shows
			// up later, when the requirement is evaluated.
			Definition = definition;
			OverLimitFatal = overLimitFatal;
			SpecialRequirement = specialRequirement ?? new SpecialLicenseRequirement((AnalyzedLicense l) => { return null; });
		}
	}

    /// <summary>
    /// An instance of LicenseEnabledFeature describes a feature that requires a license key. Different license keys
    /// may enable different features. This class aggregates everything needed to query the license system.
    /// </summary>
	public class LicenseEnabledFeature : ILicenseEnabledFeature
    {
        /// <summary>
        /// This array always holds exactly one requirement, since every constructor wraps a single
        /// LicenseRequirement; RequiredLicenses hands out the same array, not a copy.
        /// </summary>
        private readonly LicenseRequirement[] pRequiredLicenses;

        /// <summary>
        /// An instance of this delegate type is used to invoke code that enables or disables a feature
        /// </summary>
        /// <remarks>When multiple features are added to the SystemFeatures class, the delegates for the enabled features
        /// are invoked in the order in which the features were added.</remarks>
        public delegate void FeatureEnablerDelegate();
        /// <summary>
        /// No null check is made here, so a null enabler only fails when EnableFeature runs, with a
        /// NullReferenceException.
        /// </summary>
        private readonly FeatureEnablerDelegate FeatureEnabler;

        /// <summary>
        /// Constructor given a single license requirement
        /// </summary>
        /// <param name="requiredKey">Constructed using either a LicenseDefinition object or a license key of a specified
        /// encryption key number.</param>
        /// <param name="featureEnabler">A method that is invoked when the license restrictions are met</param>
        public LicenseEnabledFeature(LicenseRequirement requiredKey, FeatureEnablerDelegate featureEnabler)
        {
            // A single requirement goes into a one-element array so callers can treat every
            // feature as having a list of requirements.
            pRequiredLicenses = new LicenseRequirement[] { requiredKey };
            FeatureEnabler = featureEnabler;
        }

        /// <summary>
        /// Constructor given a single license definition
        /// </summary>
        /// <param name="requiredKey">Constructed using either a LicenseDefinition object or a license key of a specified
        /// encryption key number.</param>
        /// <param name="featureEnabler">A method that is invoked when the license restrictions are met</param>
        /// <remarks>The other constructor is more general in that it allows specification of whether a limit on a meter is fatal
        /// or just notification</remarks>
        public LicenseEnabledFeature(LicenseDefinition requiredKey, FeatureEnablerDelegate featureEnabler)
            : this(new LicenseRequirement(requiredKey), featureEnabler)
        {
        }

        /// <summary>
        /// <para>
        /// Return all license requirements for this feature.
        /// </para>
        /// <para>
        /// This is a result of the complicated multi-key management feature; a feature will still only
        /// have a single LicenseRequirement instance.
        /// </para>
        /// </summary>
        public LicenseRequirement[] RequiredLicenses { get { return pRequiredLicenses; } }

        ///<summary>
        ///<para>
        /// Invoke the feature enable delegate.
        /// </para>
        ///</summary>
        public void EnableFeature()
        {
			// The delegate runs every time this is called; nothing here stops a second call from
			// enabling the feature again.
			FeatureEnabler();
		}
    }
	/// <summary>
	/// A feature that the license manager enables when the licenses it requires are present.
	/// </summary>
	public interface ILicenseEnabledFeature
	{
		LicenseRequirement[] RequiredLicenses { get; }
		void EnableFeature();
	}
}
