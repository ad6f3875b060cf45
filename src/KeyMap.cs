/*
 * Holds a fixed one-way lookup from one integer code to another. The static constructor fills it
 * once before first use, and callers read it through Get. Get returns null for any code the table
 * lacks, so callers must handle a missing translation themselves rather than receive a default.
 * Several input codes share one output, so the table cannot be inverted to recover the input.
 */
using System.Collections.Generic;

namespace Config
{
    public static class KeyMap
    {
        /// <summary>
        /// Written only by the static constructor; nothing in this class modifies it afterwards.
        /// </summary>
        private static Dictionary<int, int> map;

        /// <summary>
        /// Runs once before the first access to KeyMap. An indexer assignment would silently
        /// overwrite an earlier one if a code appeared twice, but each key here appears once.
        /// </summary>
        static KeyMap()
        {
            map = new Dictionary<int, int>();
            map[8] = 0x0e;
            map[9] = 0x0f;
            map[13] = 0x1c;
            map[16] = 0x2a;
            map[17] = 0x1d;
            map[19] = 0xc5;
            map[20] = 0x3a;
            map[27] = 0x01;
            map[32] = 0x39;
            map[33] = 0xc9;
            map[34] = 0xd1;
            map[35] = 0xcf;
            map[36] = 0xc7;
            map[37] = 0xcb;
            map[38] = 0xc8;
            map[39] = 0xcd;
            map[40] = 0xd0;
            map[45] = 0xd2;
            map[46] = 0xd3;
            map[48] = 0x0b;
            map[49] = 0x02;
            map[50] = 0x03;
            map[51] = 0x04;
            map[52] = 0x05;
            map[53] = 0x06;
            map[54] = 0x07;
            map[55] = 0x08;
            map[56] = 0x09;
            map[57] = 0x0a;
            map[65] = 0x1e;
            map[66] = 0x30;
            map[67] = 0x2e;
            map[68] = 0x20;
            map[69] = 0x12;
            map[70] = 0x21;
            map[71] = 0x22;
            map[72] = 0x23;
            map[73] = 0x17;
            map[74] = 0x24;
            map[75] = 0x25;
            map[76] = 0x26;
            map[77] = 0x32;
            map[78] = 0x31;
            map[79] = 0x18;
            map[80] = 0x19;
            map[81] = 0x10;
            map[82] = 0x13;
            map[83] = 0x1f;
            map[84] = 0x14;
            map[85] = 0x16;
            map[86] = 0x2f;
            map[87] = 0x11;
            map[88] = 0x2d;
            map[89] = 0x15;
            map[90] = 0x2c;
            map[91] = 0xdb;
            map[92] = 0xdc;
            map[93] = 0xdd;
            map[95] = 0xdf;
            map[96] = 0x52;
            map[97] = 0x4f;
            map[98] = 0x50;
            map[99] = 0x51;
            map[100] = 0x4b;
            map[101] = 0x4c;
            map[102] = 0x4d;
            map[103] = 0x47;
            map[104] = 0x48;
            map[105] = 0x49;
            map[106] = 0x37;
            map[107] = 0x4e;
            map[109] = 0x4a;
            map[110] = 0x53;
            map[111] = 0xb5;
            map[112] = 0x3b;
            map[113] = 0x3c;
            map[114] = 0x3d;
            map[115] = 0x3e;
            map[116] = 0x3f;
            map[117] = 0x40;
            map[118] = 0x41;
            map[119] = 0x42;
            map[120] = 0x43;
            map[121] = 0x44;
            map[122] = 0x57;
            map[123] = 0x58;
            map[124] = 0x64;
            map[125] = 0x65;
            map[126] = 0x66;
            map[144] = 0x45;
            map[145] = 0x46;
            // Shares its value 0x2a with code 16, just as 162 shares 0x1d with 17, so looking up
            // either code of a pair gives the same result.
            map[160] = 0x2a;
            map[161] = 0x36;
            map[162] = 0x1d;
            map[163] = 0x9d;
            map[164] = 0x38;
            map[165] = 0xb8;
            map[174] = 0xae;
            map[175] = 0xb0;
            map[178] = 0xa4;
            map[186] = 0x27;
            map[189] = 0x0c;
            map[190] = 0x34;
            map[226] = 0x2b;
        }

        /// <summary>
        /// Returns the mapped value, or null when the code is absent. For example, Get(65) yields
        /// 0x1e (30), and Get(47), which is not listed, yields null.
        /// </summary>
        public static int? Get(int code)
        {
            int v;
            if (map.TryGetValue(code, out v))
            {
                return v;
            }
            return null;
        }
    }
}
