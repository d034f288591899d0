/*
 * Starts the application. LoadConfig builds the shared Program.configEntity from App.config, the
 * primary screen and any cached session before MainForm is created, so every form finds settings
 * and token in place.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using GarvedexApi;
using GarvedexEntity;

namespace DalmeVio
{
    static class Program
    {
        /// <summary>
        /// LoadConfig replaces this instance, so other code reads it through Program.configEntity
        /// at each use.
        /// </summary>
        public static ConfigEntity configEntity = new ConfigEntity();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must run before MainForm exists, because the window's Shown handler reads the token
            // and key state from configEntity.
            LoadConfig();
            Application.Run(new MainForm());
        }

        /// <summary>Fills configEntity from App.config, the screen and the cached user.</summary>
        public static void LoadConfig()
        {
            configEntity = new ConfigEntity
            {
                OrderSource = ConfigurationManager.AppSettings["OrderSource"],
                APP_ID = ConfigurationManager.AppSettings["APP_ID"],
                CAOU = ConfigurationManager.AppSettings["CAOU"],
                FileUrl = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["FileUrl"] ?? ""),
                ScreenHeight = Screen.PrimaryScreen.Bounds.Height
            };
            RetEntity<ConfigEntity> retUser = CacheApi.GetUserCache();
            // Only the four session fields come from the cache. The App.config values set above
            // are kept.
            if (retUser.code == "200")
            {
                configEntity.Access_Token = retUser.data.Access_Token;
                configEntity.TokenTime = retUser.data.TokenTime;
                configEntity.UserID = retUser.data.UserID;
                configEntity.userEntity = retUser.data.userEntity;
            }
        }
    }
}
