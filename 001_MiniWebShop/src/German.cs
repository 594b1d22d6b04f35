/*
 * German texts of the program (German.resx), handed to the localization of the controls.
 */
using System.Resources;

namespace MiniWebShopNetCore
{
    public class German
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("MiniWebShopNetCore.German", typeof(German).Assembly);
                }
                return resourceManager;
            }
        }
    }
}
