/*
 * Computes a 32-bit hash through the HashAlgorithm pipeline. Each input byte is folded into a
 * running uint, and the final value is emitted as four bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Hashing
{
	public class Crc32 : HashAlgorithm
	{
		private static readonly uint[] CrcTable;

		private uint _hash;

		public override void Initialize()
		{
			_hash = 2166136261u;
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			for (int i = ibStart; i < ibStart + cbSize; i++)
			{
				// The byte is XORed into the running value, and the result is multiplied by a
				// fixed constant, with the product wrapping to 32 bits.
				_hash = (_hash ^ array[i]) * 16777619;
			}
		}

		protected override byte[] HashFinal()
		{
			byte[] array = new byte[4];
			for (int i = 0; i < 4; i++)
			{
				// The lowest byte comes first: i=0 takes bits 0–7 and i=3 takes bits 24–31.
				array[i] = (byte)(_hash >> i * 8);
			}
			return array;
		}

		public uint GetChecksum()
		{
			return _hash;
		}

		public override int HashSize
		{
			get
			{
				return 32;
			}
		}

		public static uint ComputeStringHash(string input)
		{
			using (Crc32 crc = new Crc32())
			{
				// BitConverter reads the bytes back in machine byte order, so on little-endian
				// hosts this equals the running value.
				return BitConverter.ToUInt32(crc.ComputeHash(Encoding.UTF8.GetBytes(input)), 0);
			}
		}
	}
}
