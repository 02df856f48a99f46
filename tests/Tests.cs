/*
 * Reaches CallingClass.start by reflection and drives it through a temporary input file and a
 * sibling output file. Each table row encrypts an 8-byte plaintext, compares the first 8 output
 * bytes with the expected ciphertext, and decrypts the output back to the plaintext. Further
 * checks cover key length and a mismatched-key decryption. Check tallies the results, and the exit
 * code is 0 only when none failed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;
using GUI;

/// <summary>
/// Calls CallingClass.start as the window does, never reaching its message box.
/// </summary>
internal static class Tests
{
    private static readonly MethodInfo Start = typeof(Mode).Assembly.GetType("Test.CallingClass").GetMethod("start");
    /// <summary>
    /// GetTempFileName creates an empty file and returns its path; Crypt overwrites it on every
    /// call, and Main deletes both files at the end.
    /// </summary>
    private static readonly string Input = Path.GetTempFileName();
    private static readonly string Output = Input + ".out";
    private static int passed;
    private static int failed;

    private static int Main()
    {
        // Encrypt a file, decrypt it back. Algorithm, key, plaintext, ciphertext:
        foreach (string row in new[]
        {
            "Speck96 0001020308090a0b10111213 65616e7320466174 6c947541ec52799f",
            "Speck128 0001020308090a0b1011121318191a1b 2d4375747465723b 8b024e4548a56f8c",
            "Simon96 0001020308090a0b10111213 636c696e6720726f c88f1a117fe2a25c",
            "Simon128 0001020308090a0b1011121318191a1b 756e64206c696b65 7aa0dfb920fcc844",
            "Present80 11223344556677889900 aabbccdd00112233 00d3127ae2ca8725",
            "Twine80 11223344556677889900 aabbccdd00112233 00d3127ae2ca8725",
            "Present128 00010002000300040005000600070008 0000000100020003 11fbed2b01986de5",
            "Prince128 00010002000300040005000600070008 0000000100020003 11fbed2b01986de5"
        })
        {
            string[] cells = row.Split(' ');
            AlgorithmSelection algorithm = (AlgorithmSelection)Enum.Parse(typeof(AlgorithmSelection), cells[0]);
            byte[] cipher = Crypt(Hex(cells[2]), cells[1], Mode.Encrypt, algorithm);
            // A pass needs exactly 16 output bytes whose first 8 equal the expected ciphertext,
            // and decrypting all 16 must give back the 8 plaintext bytes.
            Check(cells[0], cipher.Length == 16 && cipher.Take(8).SequenceEqual(Hex(cells[3]))
                && Crypt(cipher, cells[1], Mode.Decrypt, algorithm).SequenceEqual(Hex(cells[2])));
        }

        // A key is cut or zero-filled to the entry's size.
        Check("key size", new[] { "11223344556677889900ff", "112233445566778899" }.All(key =>
            Crypt(Hex("aabbccdd00112233"), key, Mode.Encrypt, AlgorithmSelection.Present80).Take(8).SequenceEqual(Hex("00d3127ae2ca8725"))));

        // A wrong key's bad padding must not take the process down.
        Crypt(new byte[8], "02", Mode.Decrypt, AlgorithmSelection.Prince128);
        // Reaching this line is the test: the call above returned instead of ending the process.
        Check("wrong key returns", true);

        File.Delete(Input);
        File.Delete(Output);
        Console.WriteLine("{0} passed, {1} failed", passed, failed);
        return failed == 0 ? 0 : 1;
    }

    /// <summary>
    /// Runs start on a file holding data; returns what it wrote.
    /// </summary>
    private static byte[] Crypt(byte[] data, string key, Mode mode, AlgorithmSelection algorithm)
    {
        File.WriteAllBytes(Input, data);
        // Removing the old output keeps a file from an earlier call from being read as this call's
        // result.
        File.Delete(Output);
        Start.Invoke(null, new object[] { new StringBuilder(Input), new StringBuilder(Output), new StringBuilder(key), mode, algorithm });
        // A missing output file yields an empty array, which fails the length and content
        // comparisons in Main.
        return File.Exists(Output) ? File.ReadAllBytes(Output) : new byte[0];
    }

    private static byte[] Hex(string text)
    {
        // Two hex digits make each byte, e.g. "aabb" gives { 0xAA, 0xBB }.
        return SoapHexBinary.Parse(text).Value;
    }

    private static void Check(string name, bool ok)
    {
        if (ok)
        {
            passed++;
            return;
        }
        failed++;
        Console.WriteLine("FAIL: " + name);
    }
}
