using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace BelneLia.Ethylene.Furnace.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("BelneLia.Ethylene.Furnace.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string FurnaceState_Decoke
        {
            get { return ResourceManager.GetString("FurnaceState_Decoke", resourceCulture); }
        }

        internal static string FurnaceState_EndOfRun
        {
            get { return ResourceManager.GetString("FurnaceState_EndOfRun", resourceCulture); }
        }

        internal static string FurnaceState_Maintenance
        {
            get { return ResourceManager.GetString("FurnaceState_Maintenance", resourceCulture); }
        }

        internal static string FurnaceState_Normal
        {
            get { return ResourceManager.GetString("FurnaceState_Normal", resourceCulture); }
        }

        internal static string FurnaceState_Standby
        {
            get { return ResourceManager.GetString("FurnaceState_Standby", resourceCulture); }
        }

        internal static string MessageType_Debug
        {
            get { return ResourceManager.GetString("MessageType_Debug", resourceCulture); }
        }

        internal static string MessageType_End
        {
            get { return ResourceManager.GetString("MessageType_End", resourceCulture); }
        }

        internal static string MessageType_Error
        {
            get { return ResourceManager.GetString("MessageType_Error", resourceCulture); }
        }

        internal static string MessageType_Fatal
        {
            get { return ResourceManager.GetString("MessageType_Fatal", resourceCulture); }
        }

        internal static string MessageType_Information
        {
            get { return ResourceManager.GetString("MessageType_Information", resourceCulture); }
        }

        internal static string MessageType_Start
        {
            get { return ResourceManager.GetString("MessageType_Start", resourceCulture); }
        }

        internal static string MessageType_Warning
        {
            get { return ResourceManager.GetString("MessageType_Warning", resourceCulture); }
        }
    }
}
