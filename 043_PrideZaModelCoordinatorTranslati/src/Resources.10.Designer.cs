namespace PrideZa.ModelCoordinator.Translations {
    public partial class Resources {

        public static string Mc_ConnectionGroups_Col_Connection {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Col_Connection", resourceCulture);
            }
        }

        public static string Mc_ConnectionGroups_Col_Reason {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Col_Reason", resourceCulture);
            }
        }

        public static string Mc_ConnectionGroups_Col_Message {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Col_Message", resourceCulture);
            }
        }
    }
}
