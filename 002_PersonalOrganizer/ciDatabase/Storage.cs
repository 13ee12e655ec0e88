/*
 * Turns a name, column settings and rows into a binary payload and back, and writes and reads that
 * payload inside a file. Write builds the payload and, when a password is given, encrypts it with
 * an AES key derived from the password and a fresh salt. Read checks the magic and flag and loads
 * the raw bytes, decoding an unencrypted file at once; an encrypted one keeps salt, IV and data
 * until Decode is called with a password. Decode fills Name, Columns and Rows through
 * ParsePayload, which must read the fields in exactly the order BuildPayload writes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ciDatabase
{
    // The contents of a database or template file as read from disk.
    // File: magic (4 ASCII bytes), flag byte (1 = encrypted), then either the plain payload
    // or salt(16) + IV(16) + AES-CBC ciphertext of it. Lengths are Int32 prefixes.
    public class Storage
    {
        /// <summary>
        /// Read rejects a file whose first four bytes differ, so database and template files cannot
        /// be opened as each other.
        /// </summary>
        internal const string DatabaseMagic = "CDB1";
        internal const string TemplateMagic = "CDT1";
        /// <summary>
        /// Written as the first payload string; a wrong password that still decrypts with valid
        /// padding fails this check.
        /// </summary>
        const string CheckValue = "ciDatabase payload";

        public bool Encrypted { get; private set; }

        internal string Name = "";
        internal List<Column> Columns = new List<Column>();
        internal List<object[]> Rows = new List<object[]>();

        /// <summary>
        /// Set by Read and used later by Decode.
        /// </summary>
        byte[] salt, iv, data;

        internal static void Write(string path, string magic, string name, List<Column> columns, DataTable table, string password)
        {
            // The payload is built before the file is created, and File.Create overwrites any
            // existing file.
            byte[] payload = BuildPayload(name, columns, table);
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes(magic));
                // A null or empty password writes the payload unencrypted.
                bool encrypt = !string.IsNullOrEmpty(password);
                w.Write((byte)(encrypt ? 1 : 0));
                if (encrypt)
                {
                    // A new random salt on every save gives a different key each time, even for
                    // the same password.
                    byte[] salt = new byte[16];
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                        rng.GetBytes(salt);
                    using (Aes aes = CreateAes(password, salt))
                    {
                        // A random IV is generated for each save and stored beside the salt.
                        aes.GenerateIV();
                        using (ICryptoTransform enc = aes.CreateEncryptor())
                            payload = enc.TransformFinalBlock(payload, 0, payload.Length);
                        // Salt, then IV, then the length: Read takes them in the same order.
                        w.Write(salt);
                        w.Write(aes.IV);
                    }
                }
                // The length is that of the ciphertext when encrypted, or of the plain payload
                // otherwise.
                w.Write(payload.Length);
                w.Write(payload);
            }
        }

        internal static Storage Read(string path, string magic)
        {
            Storage s = new Storage();
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                // ReadBytes returns fewer bytes at end of file, so a short file also fails this
                // comparison.
                if (Encoding.ASCII.GetString(r.ReadBytes(4)) != magic)
                    throw new InvalidDataException(path + " is not a ciDatabase file.");
                byte flag = r.ReadByte();
                if (flag > 1)
                    throw new InvalidDataException(path + " is not a ciDatabase file.");
                s.Encrypted = flag == 1;
                if (s.Encrypted)
                {
                    s.salt = r.ReadBytes(16);
                    s.iv = r.ReadBytes(16);
                }
                int length = r.ReadInt32();
                s.data = r.ReadBytes(length);
                // ReadBytes returns fewer bytes than asked when the file ends early, so a shorter
                // array means a truncated file.
                if (length < 0 || s.data.Length != length)
                    throw new InvalidDataException(path + " is truncated.");
            }
            // Plain files are decoded at once so callers get filled lists; encrypted files wait
            // for a password.
            if (!s.Encrypted && !s.Decode(""))
                throw new InvalidDataException(path + " is not a ciDatabase file.");
            return s;
        }

        // Fills Name, Columns and Rows; false when the password is wrong or the data is damaged.
        internal bool Decode(string password)
        {
            byte[] payload = data;
            if (Encrypted)
            {
                // An encrypted file with no password is refused without trying to decrypt.
                if (string.IsNullOrEmpty(password))
                    return false;
                try
                {
                    using (Aes aes = CreateAes(password, salt))
                    {
                        aes.IV = iv;
                        using (ICryptoTransform dec = aes.CreateDecryptor())
                            payload = dec.TransformFinalBlock(data, 0, data.Length);
                    }
                }
                catch (CryptographicException) { return false; }
            }
            try
            {
                // Any parse failure, such as a missing check value, returns false; Name, Columns
                // and Rows keep their old values because ParsePayload assigns them last.
                ParsePayload(payload);
                return true;
            }
            catch (Exception) { return false; }
        }

        static Aes CreateAes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            // The same password and salt always derive the same 32-byte (AES-256) key, which is
            // why the salt is stored in the file.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, 10000))
                aes.Key = kdf.GetBytes(32);
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        static byte[] BuildPayload(string name, List<Column> columns, DataTable table)
        {
            MemoryStream ms = new MemoryStream();
            // Strings are written with a length prefix in UTF-8, and ParsePayload reads them with
            // the same encoding.
            using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(CheckValue);
                w.Write(name ?? "");
                // The column count also fixes how many values each row holds.
                w.Write(columns.Count);
                foreach (Column c in columns)
                {
                    w.Write(c.Name ?? "");
                    w.Write((int)c.ColumnType);
                    w.Write(c.DefaultValue ?? "");
                    w.Write(c.ValidationRule ?? "");
                    w.Write(c.Required);
                    w.Write(c.IncludeInReport);
                    w.Write(c.Position);
                    w.Write(c.PrintPosition);
                    w.Write(c.SortForPrinting);
                    w.Write(c.GridColumnWidth);
                }
                List<DataRow> rows = new List<DataRow>();
                // A null table, as for templates, writes zero rows.
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                        if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                            rows.Add(row);
                }
                w.Write(rows.Count);
                foreach (DataRow row in rows)
                {
                    foreach (Column c in columns)
                        WriteValue(w, row[c.Name]);
                }
            }
            return ms.ToArray();
        }

        // Tag 0 = empty, 1 = text, 2 = PNG picture
        static void WriteValue(BinaryWriter w, object value)
        {
            if (value == null || value is DBNull)
                w.Write((byte)0);
            else if (value is Image)
            {
                MemoryStream png = new MemoryStream();
                ((Image)value).Save(png, ImageFormat.Png);
                w.Write((byte)2);
                w.Write((int)png.Length);
                w.Write(png.ToArray());
            }
            else
            {
                w.Write((byte)1);
                // Non-image values are stored as their text, so they read back as strings.
                w.Write(value.ToString());
            }
        }

        void ParsePayload(byte[] payload)
        {
            using (BinaryReader r = new BinaryReader(new MemoryStream(payload), Encoding.UTF8))
            {
                if (r.ReadString() != CheckValue)
                    throw new InvalidDataException("Bad payload.");
                string name = r.ReadString();
                List<Column> columns = new List<Column>();
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    Column c = new Column();
                    c.Name = r.ReadString();
                    // The stored int is cast back to the enum as it stands.
                    c.ColumnType = (Column.DataType)r.ReadInt32();
                    c.DefaultValue = r.ReadString();
                    c.ValidationRule = r.ReadString();
                    c.Required = r.ReadBoolean();
                    c.IncludeInReport = r.ReadBoolean();
                    c.Position = r.ReadInt32();
                    c.PrintPosition = r.ReadInt32();
                    c.SortForPrinting = r.ReadBoolean();
                    c.GridColumnWidth = r.ReadInt32();
                    columns.Add(c);
                }
                List<object[]> rows = new List<object[]>();
                int rowCount = r.ReadInt32();
                for (int i = 0; i < rowCount; i++)
                {
                    // Every row gets exactly count values, one per column in file order.
                    object[] values = new object[count];
                    for (int j = 0; j < count; j++)
                        values[j] = ReadValue(r);
                    rows.Add(values);
                }
                // The fields are assigned only after the whole payload parsed, so a failure part
                // way changes nothing.
                Name = name;
                Columns = columns;
                Rows = rows;
            }
        }

        static object ReadValue(BinaryReader r)
        {
            byte tag = r.ReadByte();
            if (tag == 0)
                return DBNull.Value;
            if (tag == 1)
                return r.ReadString();
            if (tag != 2)
                throw new InvalidDataException("Bad value tag.");
            // The PNG length comes first, then that many bytes.
            byte[] bytes = r.ReadBytes(r.ReadInt32());
            // Copy the image so the Bitmap does not depend on the stream staying open
            using (MemoryStream ms = new MemoryStream(bytes))
            using (Image img = Image.FromStream(ms))
                return new Bitmap(img);
        }
    }
}
