/*
 * Checks a license file against an RSA public key given as an XML string. The constructor looks
 * for exactly one .lic file in a "license" folder relative to the working directory. It splits
 * that file into a four-byte big-endian length, that many payload bytes, and a signature made of
 * the remaining bytes. validate then verifies the signature over the payload with its whitespace
 * removed, using SHA-1. Any parsing or verification failure makes validate return false rather
 * than throw an exception.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace zalromex {
    class LicenseValidation
    {
        private string publicKeyString;
        private byte[] licenseText;
        private byte[] data;
        private byte[] formattedData;
        private byte[] signature;
        /// <summary>
        /// Set only once parsing completes. It means the file had the expected layout, not that the
        /// signature checks out.
        /// </summary>
        private bool isValid = false;

        public LicenseValidation(string publicKeyString)
        {
            this.publicKeyString = publicKeyString;
            // firstly check to see if there is one license only and it has a valid extension
            readLicenseFile();
        }

        private void readLicenseFile()
        {
            string path = "license";
            if (Directory.Exists(path))
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] list = di.GetFiles();
                // If the folder holds zero files or several, isValid stays false.
                if (list.Length == 1)
                {
                    // searching and determination of the file was successful
                    FileInfo licenseFile = list[0];
                    string ext = licenseFile.Extension.ToLower();
                    if (ext.Equals(".lic"))
                    {
                        try
                        {
                            licenseText = File.ReadAllBytes(licenseFile.FullName);
                            // try decoding
                            if (licenseText.Length < 5) return;
                            byte[] b = { licenseText[0], licenseText[1], licenseText[2], licenseText[3] };
                            // For example, the header bytes 00 00 01 00 give a payload length of
                            // 256.
                            int dataLength = byteArrayToInt(b);
                            data = new byte[dataLength];
                            // If the declared length is larger than the file, this copy throws,
                            // and the catch leaves isValid false.
                            Array.Copy(licenseText, b.Length, data, 0, data.Length);
                            formattedData = formatData(data);
                            // Everything after the header and payload is the signature: a 300-byte
                            // file that declares 256 payload bytes leaves 40 bytes of signature.
                            signature = new byte[licenseText.Length - (data.Length+4)];
                            Array.Copy(licenseText, b.Length + data.Length, signature, 0, signature.Length);
                            isValid = true;
                        }
                        catch (Exception)
                        {
                        } 
                    }
                }
            }
        }

        public bool validate()
        {
            if (!isValid) return false;
            try
            {
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                RSA.FromXmlString(publicKeyString);
                // The signature must cover the whitespace-stripped payload, because formattedData
                // is what gets verified, not data.
                return RSA.VerifyData(formattedData, new SHA1CryptoServiceProvider(), signature);
            }
            catch (Exception) {
                return false;
            }
        }

        private static int byteArrayToInt(byte[] b)
        {
            return (b[0] << 24)
                    + ((b[1] & 0xFF) << 16)
                    + ((b[2] & 0xFF) << 8)
                    + (b[3] & 0xFF);
        }

        private static byte[] formatData(byte[] data)
        {
            // remove any whitespace and such from this byte array
            UTF8Encoding utf8 = new UTF8Encoding();
            string s = utf8.GetString(data);
            s = Regex.Replace(s, @"[\s\n]+", String.Empty);
            return utf8.GetBytes(s);
        }

        
    }
}
