
namespace LorsaRio.MobileApps.Core;
