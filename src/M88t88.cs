/*
 * Builds a T88 tape image in memory from a byte block, a load address and a name. The constructor
 * opens the static writer _bw and resets _elapse. It then calls the static helpers in a fixed
 * order: header and version, a blank, a mark, the name record, a mark, the data records, a mark
 * and a blank, then an end tag. Every tag is a 16-bit id and length; timed tags add their start
 * time, taken from _elapse, and their duration.
 */
using System;

namespace CharaEdit40
{
    internal class M88t88
    {
        static System.IO.BinaryWriter _bw;
        static int _elapse;
        private byte[] _datas;
        public M88t88(byte[] datas, ushort start, string gameFile)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            using (_bw = new System.IO.BinaryWriter(ms))
            {
                _elapse = 0;
                _bw.Write("PC-8801 Tape Image(T88)\0".ToCharArray());
                write_ver();
                write_space(7928);

                write_mark(1322);
                write_filename(gameFile);
                write_mark(220 * 3 / 2);
                write_data(start, datas);
                write_mark(3966);
                write_space(9252);

                write_tag(0, 0);
                _datas = ms.ToArray();
            }
        }

        public byte[] GetBinary()
        {
            return _datas;
        }

        static void write_tag(int id, int len)
        {
            _bw.Write((ushort)id);
            _bw.Write((ushort)len);
        }

        static void write_tick(int tick)
        {
            // Records the start time before advancing it, so consecutive timed tags are laid end
            // to end.
            _bw.Write(_elapse);
            _bw.Write(tick);
            _elapse += tick;
        }

        static void write_ver()
        {
            write_tag(1, 2);
            _bw.Write((ushort)0x100);
        }

        static void write_data_tag(int datlen)
        {
            // Length covers the 8 tick bytes, the two 16-bit fields below and the data; the
            // duration is 44 ticks per byte.
            write_tag(0x101, 12 + datlen);
            write_tick(44 * datlen);
            _bw.Write((ushort)datlen);
            _bw.Write((ushort)460);
        }

        static void write_space(int tick)
        {
            write_tag(0x102, 8);
            write_tick(tick);
        }

        static void write_mark(int tick)
        {
            write_tag(0x103, 8);
            write_tick(tick);
        }

        static void write_filename(string filename)
        {
            // The name is cut or padded with spaces to six characters after a "$$$" prefix, nine
            // characters in all, written one byte each (non-ASCII as '?') to match write_data_tag(9).
            string fname = "$$$" + (filename + "      ").Remove(6);
            write_data_tag(9);
            _bw.Write(System.Text.Encoding.ASCII.GetBytes(fname));
        }

        static void write_data(int start, byte[] datas)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(datas))
            {
                byte[] buf = new byte[256];
                int blklen = (int)Math.Ceiling((double)ms.Length / 128);
                // Each block of up to 128 bytes adds 3 bytes (0x3A, count, checksum), and the
                // address record (4) plus the end record (3) add 7; e.g. 300 bytes in blocks of
                // 128, 128 and 44 give 300 + 7 + 9 = 316.
                write_data_tag((int)(ms.Length) + 7 + 3 * blklen /* 1arrow + num + check */);

                buf[0] = (byte)(start >> 8);
                buf[1] = (byte)(start & 0xff);
                write_data_check(buf, 2);

                while (true)
                {
                    int len = ms.Read(buf, 1, 128);
                    if (len <= 0)
                    {
                        break;
                    }
                    buf[0] = (byte)(len);
                    write_data_check(buf, 1 + len);
                }

                buf[0] = 0;
                write_data_check(buf, 1);
            }
        }

        static void write_data_check(byte[] buf, int len)
        {
            int sum = 0;
            for (int i = 0; i < len; i++) { sum += buf[i]; }
            // When the sum's low byte is 0 this gives 256, which the byte cast turns into 0, so
            // the bytes after 0x3A in a record always sum to a multiple of 256.
            int cs = 256 - (sum & 0xff);

            _bw.Write((byte)0x3a);
            _bw.Write(buf, 0, len);
            _bw.Write((byte)cs);
        }
    }
}
