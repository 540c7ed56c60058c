/*
 * Builds a random password for a record from the length and character groups in the shared
 * settings, drawing each character with a cryptographic random generator.
 */
using AccountCreator.Models;
using System;
using System.Security.Cryptography;
using System.Text;

namespace AccountCreator.Service
{
    class PasswordService
    {
        private static readonly RandomNumberGenerator rand = RandomNumberGenerator.Create();
        internal static void GeneratePassword(AcctImportRecord record)
        {

            // The pool is the concatenation of the chosen groups, so any character that appears
            // twice, for example one repeated in ExtraCharacters, is drawn twice as often.
            String chars = String.Empty;
            if (ViewModel.Instance.Settings.LowerChars)
                chars += "abcdefghijklmnopqrstuvwyxz";

            if (ViewModel.Instance.Settings.UpperChars)
                chars += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            if (ViewModel.Instance.Settings.Digits)
                chars += "1234567890";

            if (ViewModel.Instance.Settings.Symbols)
                chars += "<>,./?;:'\"[]{}\\|~!@#$%^&*()_+-=";

            chars += ViewModel.Instance.Settings.ExtraCharacters;
            if (chars.Length == 0)
                throw new Exception("No characters to build a password from: enable a character set or give extra characters.");

            string password = String.Empty;
            // A Length of zero or less produces an empty password.
            for (int i = 0; i < ViewModel.Instance.Settings.Length; i++)
            {
                password += chars[NextIndex(chars.Length)];
            }
            record.Password = password;
        }

        private static int NextIndex(int maxExclusive)
        {
            if (maxExclusive <= 1)
                return 0;

            byte[] buffer = new byte[4];
            // Rejection sampling keeps every index equally likely. For maxExclusive 10,
            // uint.MaxValue % 10 is 5, so limit is 4294967290; the six values from there up to
            // uint.MaxValue are redrawn instead of favouring remainders 0 to 5.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxExclusive);
            uint value;
            do
            {
                rand.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)maxExclusive);
        }


    }
}
