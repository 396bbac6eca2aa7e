using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using UIConfigurator.Properties;

namespace UIConfigurator.Misc
{
    /// <summary>
    /// The login level and the stored passwords. Settings keep each password's salt (1), salted
    /// hash (2) and iteration count (3), never its text.
    /// </summary>
    public static class Pass
    {
        private const int Iterations = 10000;

        public static Const.PasswordLevel PasswordLevel { get; set; } = Const.PasswordLevel.USER;

        public static bool IsAdminPasswordSet() => !string.IsNullOrEmpty(Settings.Default.Admin2);

        public static bool IsEngPasswordSet() => !string.IsNullOrEmpty(Settings.Default.Eng2);

        public static bool IsPasswordSet() => IsAdminPasswordSet() || IsEngPasswordSet();

        /// <summary>
        /// At least 6 characters with an upper and a lower case letter and a digit.
        /// </summary>
        public static bool ValidatePassword(string password)
        {
            return Regex.IsMatch(password, @"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d).{6,}$");
        }

        public static bool VerifyAdminPassword(string password)
        {
            return IsAdminPasswordSet() && Verify(password, Settings.Default.Admin1, Settings.Default.Admin2, Settings.Default.Admin3);
        }

        public static bool VerifyEngPassword(string password)
        {
            return IsEngPasswordSet() && Verify(password, Settings.Default.Eng1, Settings.Default.Eng2, Settings.Default.Eng3);
        }

        /// <summary>
        /// An empty password clears the level.
        /// </summary>
        public static void SaveAdminPassword(string password)
        {
            Hash(password, out string salt, out string hash);
            Settings.Default.Admin1 = salt;
            Settings.Default.Admin2 = hash;
            Settings.Default.Admin3 = Iterations;
            Settings.Default.Save();
        }

        public static void SaveEngPassword(string password)
        {
            Hash(password, out string salt, out string hash);
            Settings.Default.Eng1 = salt;
            Settings.Default.Eng2 = hash;
            Settings.Default.Eng3 = Iterations;
            Settings.Default.Save();
        }

        /// <summary>
        /// Checks the maker's password against the Ralrevan setting ("salt:hash:iterations"),
        /// which only the maker provisions; with none stored it refuses.
        /// </summary>
        public static bool RegisterVerifyRalrevanPassword(string password)
        {
            string[] parts = Settings.Default.Ralrevan.Split(':');
            return parts.Length == 3 && Verify(password, parts[0], parts[1], Convert.ToInt32(parts[2]));
        }

        public static void ClearRalrevanPassword()
        {
            Settings.Default.Ralrevan = string.Empty;
            Settings.Default.Save();
        }

        public static void SetLogoutTimeout(int timeout, Const.PasswordLevel level)
        {
            if (level == Const.PasswordLevel.ENG)
            {
                Settings.Default.PwLogoutEng = timeout;
            }
            else
            {
                Settings.Default.PwLogoutAdmin = timeout;
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// The logout time in ms of the level; ENG has its own, the levels above share the Administrator's.
        /// </summary>
        public static int GetLogoutTimeout(Const.PasswordLevel level)
        {
            return level == Const.PasswordLevel.ENG ? Settings.Default.PwLogoutEng : Settings.Default.PwLogoutAdmin;
        }

        public static int GetLogoutTimeout() => GetLogoutTimeout(PasswordLevel);

        /// <summary>
        /// Only a level reached by a password logs out, and only with a time set.
        /// </summary>
        public static bool IsLogoutTimeoutActive()
        {
            return PasswordLevel > Const.PasswordLevel.USER && IsPasswordSet() && GetLogoutTimeout() > 0;
        }

        private static void Hash(string password, out string salt, out string hash)
        {
            salt = string.Empty;
            hash = string.Empty;
            if (password != string.Empty)
            {
                byte[] saltBytes = new byte[16];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(saltBytes);
                }
                salt = Convert.ToBase64String(saltBytes);
                hash = Derive(password, saltBytes, Iterations);
            }
        }

        private static bool Verify(string password, string salt, string hash, int iterations)
        {
            return Derive(password, Convert.FromBase64String(salt), iterations) == hash;
        }

        private static string Derive(string password, byte[] salt, int iterations)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations))
            {
                return Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }
    }
}
