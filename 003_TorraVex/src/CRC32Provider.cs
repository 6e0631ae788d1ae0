/*
 * Computes the standard CRC-32 checksum through the .NET HashAlgorithm pipeline. A shared
 * 256-entry table is built once, HashCore folds each byte into the running register, and HashFinal
 * inverts the register and writes it high byte first. Initialize sets the register to all ones,
 * and the constructor calls it so the first hash starts clean.
 */
using System;
using System.Security.Cryptography;

namespace TorraVex
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, polynomial 0xEDB88320) as a HashAlgorithm: the hash is the 4 bytes of the checksum, high byte first.
    /// </summary>
    public class CRC32Provider : HashAlgorithm
    {
        private static readonly uint[] _table = CreateTable();
        private uint _crc;

        public CRC32Provider()
        {
            HashSizeValue = 32;
            Initialize();
        }

        private static uint[] CreateTable()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[i] = c;
            }
            return t;
        }

        public override void Initialize()
        {
            _crc = 0xFFFFFFFFu;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // Each byte indexes the table with the low 8 bits of register XOR byte, and that entry
            // is XORed with the register shifted right by 8.
            for (int i = ibStart; i < ibStart + cbSize; i++)
                _crc = _table[(_crc ^ array[i]) & 0xFF] ^ (_crc >> 8);
        }

        protected override byte[] HashFinal()
        {
            // Final XOR with all ones. For the ASCII text 123456789 the result is 0xCBF43926,
            // returned as CB F4 39 26.
            uint c = ~_crc;
            return new byte[] { (byte)(c >> 24), (byte)(c >> 16), (byte)(c >> 8), (byte)c };
        }
    }
}
