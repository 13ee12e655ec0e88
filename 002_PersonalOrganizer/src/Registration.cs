using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PersonalOrganizer
{
    /// <summary>
    /// The registration file: the install date that the trial counts from, and whether this copy
    /// is registered. The file is encrypted with the key the caller gives.
    /// </summary>
    public class Registration
    {
        public DateTime InstallDate = new DateTime(1980, 7, 28);
        public bool Registered;

        //Throws when the file is missing, or can't be read with this key. Such a registration
        //is then neither a first run nor registered: its trial is over.
        public void Load(string path, string key)
        {
            InstallDate = DateTime.MinValue;
            Registered = false;
            byte[] data = File.ReadAllBytes(path);
            string[] fields;
            using (ICryptoTransform decryptor = cipher(key).CreateDecryptor())
            {
                fields = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length)).Split('|');
            }
            InstallDate = new DateTime(long.Parse(fields[0]));
            Registered = bool.Parse(fields[1]);
        }

        public void Save(string path, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(InstallDate.Ticks + "|" + Registered);
            using (ICryptoTransform encryptor = cipher(key).CreateEncryptor())
            {
                File.WriteAllBytes(path, encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static SymmetricAlgorithm cipher(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            aes.IV = new byte[16];
            return aes;
        }
    }
}
