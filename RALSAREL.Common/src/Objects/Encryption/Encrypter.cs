using System;
using System.Text;

namespace RALSAREL.Common
{
    /// <summary>
    /// Blowfish cipher used by EncryptBuilder for the stored settings: BlowFish(key) sets the key (its
    /// ASCII bytes), Encrypt_ECB turns text (UTF-8, zero-padded to 8 bytes) into upper-case hex and
    /// Decrypt_ECB turns that hex back into the text. IV is kept for chained modes; ECB does not use it.
    /// The initial P-array and S-boxes are the hexadecimal digits of pi, worked out once on first use.
    /// </summary>
    public class Encrypter
    {
        private static uint[] piWords;
        private uint[] p = new uint[18];
        private uint[][] s = new uint[4][];

        public byte[] IV { get; set; }

        public void BlowFish(string key)
        {
            uint[] pi = PiWords();
            Array.Copy(pi, p, 18);
            for (int i = 0; i < 4; i++) { s[i] = new uint[256]; Array.Copy(pi, 18 + i * 256, s[i], 0, 256); }
            byte[] k = Encoding.ASCII.GetBytes(key);
            for (int i = 0, j = 0; i < 18; i++)
            {
                uint d = 0;
                for (int n = 0; n < 4; n++, j = (j + 1) % k.Length) d = (d << 8) | k[j];
                p[i] ^= d;
            }
            uint l = 0, r = 0;
            for (int i = 0; i < 18; i += 2) { Encipher(ref l, ref r); p[i] = l; p[i + 1] = r; }
            for (int b = 0; b < 4; b++)
                for (int i = 0; i < 256; i += 2) { Encipher(ref l, ref r); s[b][i] = l; s[b][i + 1] = r; }
        }

        public string Encrypt_ECB(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
            Array.Resize(ref data, (data.Length + 7) / 8 * 8);
            Crypt(data, false);
            return BitConverter.ToString(data).Replace("-", string.Empty);
        }

        public string Decrypt_ECB(string hex)
        {
            hex = (hex ?? string.Empty).Trim();
            byte[] data = new byte[hex.Length / 2 / 8 * 8];
            for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            Crypt(data, true);
            return Encoding.UTF8.GetString(data).TrimEnd('\0');
        }

        private void Crypt(byte[] data, bool decrypt)
        {
            for (int o = 0; o < data.Length; o += 8)
            {
                uint l = (uint)(data[o] << 24 | data[o + 1] << 16 | data[o + 2] << 8 | data[o + 3]);
                uint r = (uint)(data[o + 4] << 24 | data[o + 5] << 16 | data[o + 6] << 8 | data[o + 7]);
                if (decrypt) Decipher(ref l, ref r); else Encipher(ref l, ref r);
                for (int n = 0; n < 4; n++) { data[o + n] = (byte)(l >> (24 - 8 * n)); data[o + 4 + n] = (byte)(r >> (24 - 8 * n)); }
            }
        }

        private uint F(uint x)
        {
            return ((s[0][x >> 24] + s[1][(x >> 16) & 0xFF]) ^ s[2][(x >> 8) & 0xFF]) + s[3][x & 0xFF];
        }

        private void Encipher(ref uint l, ref uint r)
        {
            for (int i = 0; i < 16; i += 2) { l ^= p[i]; r ^= F(l); r ^= p[i + 1]; l ^= F(r); }
            l ^= p[16]; r ^= p[17];
            uint t = l; l = r; r = t;
        }

        private void Decipher(ref uint l, ref uint r)
        {
            for (int i = 17; i > 1; i -= 2) { l ^= p[i]; r ^= F(l); r ^= p[i - 1]; l ^= F(r); }
            l ^= p[1]; r ^= p[0];
            uint t = l; l = r; r = t;
        }

        /// <summary>
        /// The first 1042 32-bit words of the fraction of pi = 16 atan(1/5) - 4 atan(1/239), in fixed point.
        /// </summary>
        private static uint[] PiWords()
        {
            if (piWords != null) return piWords;
            const int len = 1042 + 4;
            uint[] a = Atan(5, 16, len), b = Atan(239, 4, len);
            long borrow = 0;
            for (int i = len - 1; i >= 0; i--) { long v = (long)a[i] - b[i] - borrow; borrow = v < 0 ? 1 : 0; a[i] = (uint)v; }
            uint[] words = new uint[1042];
            Array.Copy(a, 1, words, 0, 1042);
            return piWords = words;
        }

        // mult * atan(1/x) as a fixed-point number: word 0 the integer part, then len-1 fraction words.
        private static uint[] Atan(uint x, uint mult, int len)
        {
            uint[] sum = new uint[len], term = new uint[len], t = new uint[len];
            term[0] = mult;
            int first = Div(term, x, term, 0);
            Array.Copy(term, sum, len);
            for (uint k = 1; first < len; k++)
            {
                first = Div(term, x * x, term, first);
                Div(term, 2 * k + 1, t, first);
                long c = 0;
                for (int i = len - 1; i >= 0; i--)
                {
                    long v = (k % 2 == 1) ? (long)sum[i] - t[i] - c : (long)sum[i] + t[i] + c;
                    c = (k % 2 == 1) ? (v < 0 ? 1 : 0) : (v >> 32);
                    sum[i] = (uint)v;
                }
            }
            return sum;
        }

        // dst = src / d from word 'first' on (the words before it are zero); returns the new first non-zero word.
        private static int Div(uint[] src, uint d, uint[] dst, int first)
        {
            ulong rem = 0;
            for (int i = 0; i < first; i++) dst[i] = 0;
            for (int i = first; i < src.Length; i++)
            {
                ulong cur = (rem << 32) | src[i];
                dst[i] = (uint)(cur / d);
                rem = cur % d;
            }
            while (first < dst.Length && dst[first] == 0) first++;
            return first;
        }
    }
}
