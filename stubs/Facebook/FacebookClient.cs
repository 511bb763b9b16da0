// Stands in for the Facebook client library (FacebookClient): no server is contacted. Sign-in gives
// a token for any non-empty login and refuses an empty one; a posted photo is stored with its
// caption in a local folder, named by the environment variable PHOTOSUN_FACEBOOK_DIR (default
// ~/PhotoSun Facebook), as <id><extension> and <id>.txt.
using System;
using System.IO;

namespace Facebook
{
    public class FacebookClient
    {
        private readonly string appId;

        public FacebookClient(string appId)
        {
            this.appId = appId;
        }

        public string AccessToken { get; private set; }

        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("PHOTOSUN_FACEBOOK_DIR");
                return string.IsNullOrEmpty(dir)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PhotoSun Facebook")
                    : dir;
            }
        }

        /// <summary>Signs in for the given permissions and returns the access token.</summary>
        public string Login(string email, string password, string permissions)
        {
            if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
                throw new FacebookOAuthException("Login refused: e-mail and password are required.");
            AccessToken = Guid.NewGuid().ToString("N");
            return AccessToken;
        }

        /// <summary>Posts the photo with its caption and returns the new photo's id.</summary>
        public string PostPhoto(string file, string caption)
        {
            if (AccessToken == null)
                throw new FacebookOAuthException("Not signed in.");
            string id = DateTime.Now.Ticks.ToString();
            Directory.CreateDirectory(Folder);
            File.Copy(file, Path.Combine(Folder, id + Path.GetExtension(file)));
            File.WriteAllText(Path.Combine(Folder, id + ".txt"), caption ?? "");
            return id;
        }
    }

    public class FacebookOAuthException : Exception
    {
        public FacebookOAuthException(string message) : base(message) { }
    }
}
