/*
 * Turns a CalviNorApplications value into the name shown for it, through one static lookup that
 * keeps no state, so callers need no setup or call order.
 */
using System;

namespace CalviNor.Generic.UI.Controls
{
    public static class ApplicationName
    {
        /// <summary>
        /// Maps each CalviNorApplications value to its display name. Any other value, such as an
        /// undefined integer cast to the enum, throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetCalviNorApplicationName(CalviNorApplications application)
        {
            // Display names differ from the member names in spacing and casing, so a name can't be
            // built from ToString(); for example, MohidStudio gives "MOHID Studio" and
            // Action4MOHID gives "Action 4 MOHID".
            switch (application)
            {
                case CalviNorApplications.ActionFlood:
                    return "Action Flood";
                case CalviNorApplications.ActionBeach:
                    return "Action Beach";
                case CalviNorApplications.ActionEnvironment:
                    return "Action Environment";
                case CalviNorApplications.MohidStudio:
                    return "MOHID Studio"; 
                case CalviNorApplications.ActionServer:
                    return "Action Server";
                case CalviNorApplications.MOHID: return "MOHID";
                case CalviNorApplications.Action4MOHID: return "Action 4 MOHID";
                case CalviNorApplications.Environmental: return "Environmental";
                case CalviNorApplications.ActionLand: return "Action Land";
                default:
                    // An enum member added later without its own case also ends up here, and the
                    // message names the application parameter.
                    throw new ArgumentOutOfRangeException("application");
            }
        }
    }
}
