using System;
using System.ComponentModel;
using SELDANOR.Common;
using Xunit;

namespace SELDANOR.Tests
{
    public class LicensingTests
    {
        /// <summary>
        /// Gated as the add-in's controls are: its static constructor validates its licence.
        /// </summary>
        [LicenseProvider(typeof(ScriptsLicenseProvider))]
        private class Gated
        {
            static Gated()
            {
                LicenseManager.Validate(typeof(Gated));
            }

            public static void Touch()
            {
            }
        }

        [LicenseProvider(typeof(ScriptsLicenseProvider))]
        private class Attributed
        {
        }

        [Fact]
        public void WithoutAStoredLicenceTheProviderRefuses()
        {
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Attributed)));
        }

        [Fact]
        public void AGatedTypeFailsToInitialise()
        {
            var error = Assert.Throws<TypeInitializationException>(() => Gated.Touch());
            Assert.IsType<LicenseException>(error.InnerException);
        }
    }
}
