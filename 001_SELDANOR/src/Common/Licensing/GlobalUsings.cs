// The provider names the code was written against, each pointing at the one provider.
global using ControlsLicenseProvider = SELDANOR.Common.ScriptsLicenseProvider;
global using LicenseProviderRs = SELDANOR.Common.ScriptsLicenseProvider;
global using LicenseValidator = SELDANOR.Common.ScriptsLicenseProvider;
global using MyLicenseProvider = SELDANOR.Common.ScriptsLicenseProvider;
global using RsLicenseProvider = SELDANOR.Common.ScriptsLicenseProvider;
global using ScriptsLicenseProvider = SELDANOR.Common.ScriptsLicenseProvider;
global using SpecialLicenseProvider = SELDANOR.Common.ScriptsLicenseProvider;
global using XmlLicenseProvider = SELDANOR.Common.ScriptsLicenseProvider;
