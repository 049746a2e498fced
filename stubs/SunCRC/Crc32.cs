// Stand-in for the outside SunCRC library: only the members EguNew calls. A table-free,
// parameterised CRC-32 (polynomial, initial value, final XOR, reflected input/output).
namespace SunCRC.Crc.Crc32
{
    public class Crc32Model
    {
        public readonly uint Polynomial;
        public readonly uint Init;
        public readonly uint XorOut;
        public readonly bool RefIn;
        public readonly bool RefOut;

        public Crc32Model(uint polynomial, uint init, uint xorOut, bool refIn, bool refOut)
        {
            Polynomial = polynomial;
            Init = init;
            XorOut = xorOut;
            RefIn = refIn;
            RefOut = refOut;
        }
    }

    public static class Crc32Database
    {
        /// <summary>The common CRC-32 (check value of "123456789" is 0xCBF43926).</summary>
        public static readonly Crc32Model CRC32 = new Crc32Model(0x04C11DB7, 0xFFFFFFFF, 0xFFFFFFFF, true, true);
    }

    public class Crc32
    {
        private readonly Crc32Model model;

        public Crc32(Crc32Model model)
        {
            this.model = model;
        }

        private static uint reflect(uint v, int bits)
        {
            uint r = 0;
            for (int i = 0; i < bits; i++)
            {
                if ((v & (1u << i)) != 0) r |= 1u << (bits - 1 - i);
            }
            return r;
        }

        /// <summary>Bit by bit, most significant bit first.</summary>
        public uint Compute_Simple(byte[] data)
        {
            uint crc = model.Init;
            foreach (byte b in data)
            {
                uint v = model.RefIn ? reflect(b, 8) : b;
                crc ^= v << 24;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ model.Polynomial : crc << 1;
                }
            }
            if (model.RefOut) crc = reflect(crc, 32);
            return crc ^ model.XorOut;
        }
    }
}
