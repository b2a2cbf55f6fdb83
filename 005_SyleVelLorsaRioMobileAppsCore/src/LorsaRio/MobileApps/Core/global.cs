using SyleVel.LorsaRio.MobileApps.Core.Helpers.Constant;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.Implementation;
using SyleVel.LorsaRio.MobileApps.Core.Resources.strings;
using Localizer = SyleVel.LorsaRio.MobileApps.Core.Helpers.Localizer;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.AppAlert;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.Logger;
using SyleVel.LorsaRio.MobileApps.Core.Strings;
using SyleVel.LorsaRio.MobileApps.Core.Strings.Validations;

namespace LorsaRio.MobileApps.Core;
