namespace Alviro.HilfeCenter.Configuration
{
    /// <summary>
    /// The help-centre settings, stored as data\app\helpcenterconfig.xml (element names as in
    /// XMLSettingProvider's default file, including the DefaulEmail spelling).
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// The customer's e-mail address and help-desk ID (sent by the server after registration).
        /// </summary>
        public string Email { get; set; }
        public string UserID { get; set; }

        /// <summary>
        /// Address of the help-desk server; the uploads go to its upload.php.
        /// </summary>
        public string HelpCenterServer { get; set; }
        public bool CheckUpdatesOnStartup { get; set; }
        public string AlviroServer { get; set; }

        /// <summary>
        /// The program's own credential, sent with every web-service call.
        /// </summary>
        public string DefaultUserIDNum { get; set; }
        public string DefaulEmail { get; set; }
    }
}
