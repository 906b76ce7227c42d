using System;

namespace PelteVio
{
    // This class handles the Medical Record.
    public class Record
    {
        // Veterinary number.
        // Phone number : 12 characters, can be composed of numbers 0-9 and a space.
        // Configuration, 0-31.
        // 4 vaccination dates.
        // Desex or not.
        int          vet_number;
        /// <summary>
        /// This holds 12 characters, each a digit or a space; unused positions are padded with
        /// spaces.
        /// </summary>
        char []      phone_number;
        /// <summary>
        /// The range is 0-31, so it fits the low 5 bits of serialized byte 3.
        /// </summary>
        int          cfg;
        Vaccination[] vaccines;
        bool         desexed;
        /// <summary>
        /// This is set when the phone number had a leading '+'; the '+' itself is never stored in
        /// phone_number.
        /// </summary>
        bool         plus;

        // The class used for the vaccination dates.
        class Vaccination
        {
            // Both are starting at 0.
            public int month;
            /// <summary>
            /// A slot with both values at 0 counts as clear, which is the same state as January
            /// 2000.
            /// </summary>
            public int year;
        }

        // Construct a class with all the attributes.
        public Record ()
        {
            vet_number = 0;
            phone_number = new char[12];
            // This fills the buffer with spaces and clears plus.
            setPhone("");
            vaccines = new Vaccination[4];
            for (int i = 0; i < vaccines.Length; i++)
                vaccines[i] = new Vaccination();
            desexed = false;
            plus = false;
        }

        // Phone number getter.
        public string getPhone()
        {
            string res = new string(phone_number);
            // Trailing padding is dropped before the '+' is put back; for example, "0612 3456   "
            // with plus gives "+0612 3456".
            res = res.Replace('A', ' ').TrimEnd();
            if (plus)
                res = '+' + res;
            return res;
        }

        // Phone number setter.
        // The number can only be 12 characters long after an optional '+', composed of numbers and a space character.
        public void setPhone(string phone)
        {
            if (phone.Length > 0 && phone[0] == '+')
            {
                plus = true;
                phone = phone.Substring(1);
            }
            else
                plus = false;
            // Trim removes every allowed character from both ends, so anything left is a character
            // other than a digit or a space. The limit of 12 applies after the '+' is removed.
            // plus is already updated when this throws.
            if (phone.Length > 12 || phone.Trim("0123456789 ".ToCharArray()).Length != 0)
                throw new ArgumentOutOfRangeException();
            for (int i = 0; i < phone_number.Length; i++)
            {
                if (i < phone.Length)
                    phone_number[i] = phone[i];
                else
                    phone_number[i] = ' ';
            }
        }

        // Is the vaccine date clear for this index ?
        public bool isVaccineClear(int index)
        {
            // Indices 0-3 match the four vaccination slots; every accessor repeats this check.
            if (index < 0 || index > 3)
                throw new ArgumentOutOfRangeException();
            return vaccines[index].month == 0 && vaccines[index].year == 0;
        }

        // Clear a specific vaccine date.
        public void clearVaccine(int index)
        {
            if (index < 0 || index > 3)
                throw new ArgumentOutOfRangeException();
            vaccines[index].month = 0;
            vaccines[index].year = 0;
        }

        // Year getter.
        public int getVaccineYear(int index)
        {
            if (index < 0 || index > 3)
                throw new ArgumentOutOfRangeException();
            return vaccines[index].year + 2000;
        }

        // Year setter.
        // Between 2000 and 2050 only.
        public void setVaccineYear(int index, int year)
        {
            if (index < 0 || index > 3)
                throw new ArgumentOutOfRangeException();
            if (year < 2000 || year > 2050)
                throw new ArgumentOutOfRangeException();
            // The year is stored as 0-50.
            vaccines[index].year = year - 2000;
        }

        // Month getter.
        public int getVaccineMonth(int index)
        {
            if (index < 0 || index > 3)
                throw new ArgumentOutOfRangeException();
            return vaccines[index].month + 1;
        }

        // Month setter. 1-12 only.
        public void setVaccineMonth(int index, int month)
        {
            if (index < 0 || index > 3)
                throw new ArgumentOutOfRangeException();
            if (month < 1 || month > 12)
                throw new ArgumentOutOfRangeException();
            // The month is stored as 0-11.
            vaccines[index].month = month - 1;
        }

        // Veterinary number getter.
        public int getVeterinaryNumber()
        {
            return vet_number;
        }

        // Veterinary number setter. 0-99999999 only.
        public void setVeterinaryNumber(int vet_number)
        {
            // 99999999 needs 27 bits; with the 5 configuration bits, this fills the first 32
            // serialized bits.
            if (vet_number < 0 || vet_number > 99999999)
                throw new ArgumentOutOfRangeException();
            this.vet_number = vet_number;
        }

        // Configuration getter.
        public int getConfiguration()
        {
            return cfg;
        }

        // Configuration setter. 0-31 only.
        public void setConfiguration(int cfg)
        {
            if (cfg < 0 || cfg > 31)
                throw new ArgumentOutOfRangeException();
            this.cfg = cfg;
        }

        // Desexed getter.
        public bool getDesexed()
        {
            return desexed;
        }

        // Desexed setter.
        public void setDesexed(bool desexed)
        {
            this.desexed = desexed;
        }

        // Serialize the Medical Record.
        public byte[] serialize()
        {
            // The record is 18 bytes.
            byte[] res = new byte[18];

            // Compress the veterinary number and the configuration as 32 bits.
            res[0] = (byte)(vet_number >> 19);
            // Bytes 0-2 take bits 26 to 3 of the number. Byte 3 takes bits 2 to 0 in its top 3
            // bits and the configuration in its low 5 bits. The casts keep only the low 8 bits.
            res[1] = (byte)(vet_number >> 11);
            res[2] = (byte)(vet_number >> 3);
            res[3] = (byte)(vet_number << 5);
            res[3] |= (byte)(cfg & 31);

            // Compress the phone number as 42 bits.
            byte[] num = new byte[12];
            for (int i = 0; i < num.Length; i++)
                num[i] = (byte)"0123456789 ".IndexOf(phone_number[i]);
            byte[] lres = new byte[4];
            // 11^6 = 1771561 fits in 21 bits, so each group of six digits takes 21 bits: the low
            // byte, the middle byte, then the top 5 bits. The lowest byte is written first.
            compress_32(num, 0, 6, lres, 0, 11);
            res[4] = lres[3];
            res[5] = lres[2];
            res[6] = (byte)(lres[1] << 3);
            compress_32(num, 6, 6, lres, 0, 11);
            res[7] = lres[3];
            res[8] = lres[2];
            // The second group's top 5 bits are split: 3 go into the low bits of byte 6 and 2 into
            // the top of byte 9.
            res[6] |= (byte)((lres[1] & 0x1C) >> 2);
            res[9] = (byte)(lres[1] << 6);

            // Compress the vaccination month as 15 bits.
            byte[] month = new byte[4];
            for (int i = 0; i < 4; i++)
                month[i] = (byte)vaccines[i].month;
            byte[] cres = new byte[4];
            // 12^4 = 20736 fits in 15 bits: 7 bits spread over bytes 9 and 10, and 8 bits over
            // bytes 10 and 11.
            compress_32(month, 0, 4, cres, 0, 12);
            res[9] |= (byte)(cres[2] >> 1);
            res[10] = (byte)(cres[2] << 7);
            res[10] |= (byte)(cres[3] >> 1);
            res[11] = (byte)(cres[3] << 7);

            // Compress the vaccination year as 23 bits.
            byte[] year = new byte[4];
            for (int i = 0; i < 4; i++)
                year[i] = (byte)vaccines[i].year;
            // Years 0-50 use base 53. 53^4 = 7890481 fits in 23 bits, stored in the low 7 bits of
            // byte 11 and in bytes 12 and 13.
            compress_32(year, 0, 4, cres, 0, 53);
            res[11] |= (byte)(cres[1] & 0x7F);
            res[12] = cres[2];
            res[13] = cres[3];

            // Complete by 1 bit for the plus, then 1 bit for the desexed attribute.
            res[14] |= (byte)(plus ? (1 << 1) : 0);
            // Byte 14 holds plus in bit 1 and desexed in bit 0; bytes 15-17 stay zero.
            res[14] |= (byte)(desexed ? 1 : 0);
            return res;
        }

        // Deserialize a record.
        public void deserialize(byte[] ser)
        {
            // Decompress the veterinary number and the configuration as 32 bits.
            vet_number = (ser[0] << 19)
                       | (ser[1] << 11)
                       | (ser[2] << 3)
                       | ((ser[3] & 0xE0) >> 5);
            // ser must hold at least 15 bytes. Decoded values are not checked against the setters'
            // ranges.
            cfg = ser[3] & 0x1F;

            // Decompress the phone number as 42 bits.
            byte[] num = new byte[6];
            byte[] lser = new byte[4];
            lser[3] = ser[4];
            lser[2] = ser[5];
            lser[1] = (byte)(ser[6] >> 3);
            lser[0] = 0;
            // uncompress overwrites lser, so lser is rebuilt before the second group.
            uncompress(lser, 4, num, 6, 11);
            for (int i = 0; i < 6; i++)
                phone_number[i] = num[i] >= 10 ? ' ' : (char)('0' + num[i]);
            lser[3] = ser[7];
            lser[2] = ser[8];
            lser[1] = (byte)(((ser[6] << 2) & 0x1C)
                           | ((ser[9] >> 6) & 0x03));
            lser[0] = 0;
            uncompress(lser, 4, num, 6, 11);
            for (int i = 0; i < 6; i++)
                phone_number[6 + i] = num[i] >= 10 ? ' ' : (char)('0' + num[i]);

            // Decompress the vaccination month as 15 bits.
            byte[] cser = new byte[4];
            // This rebuilds the 15-bit month value from bytes 9-11, with the most significant byte
            // in cser[2].
            cser[3] = (byte)(((ser[11] >> 7) & 0x01)
                           | ((ser[10] << 1) & 0xFE));
            cser[2] = (byte)(((ser[10] >> 7) & 0x01)
                           | ((ser[9] << 1) & 0x7E));
            cser[1] = 0;
            cser[0] = 0;
            byte[] month = new byte[4];
            uncompress(cser, 4, month, 4, 12);
            for (int i = 0; i < 4; i++)
                vaccines[i].month = month[i];

            // Decompress the vaccination year as 23 bits.
            cser[3] = ser[13];
            cser[2] = ser[12];
            cser[1] = (byte)(ser[11] & 0x7F);
            cser[0] = 0;
            byte[] year = new byte[4];
            uncompress(cser, 4, year, 4, 53);
            for (int i = 0; i < 4; i++)
                vaccines[i].year = year[i];

            // Complete by 1 bit for the plus, then 1 bit for the desexed attribute.
            plus = ((ser[14] >> 1) & 0x1) != 0;
            desexed = (ser[14] & 0x1) != 0;
        }

        // Hash code generator.
        public override int GetHashCode()
        {
            // cfg shifted by 27 sits above the 27 bits a valid veterinary number uses. Only fields
            // that Equals compares are hashed.
            return vet_number ^ (cfg << 27) ^ new string(phone_number).GetHashCode();
        }

        // Equality operator.
        public override bool Equals(object obj)
        {
            // If object is null then record must be null as the record is never null.
            if (obj == null)
                return false;

            // Try to cast the object to a record.
            Record r = obj as Record;

            // If cast is successful then check the attributes.
            if (r != null)
            {
                // Check for phone number.
                bool phone_number_equals = true;
                if (phone_number.Length != r.phone_number.Length)
                    phone_number_equals = false;
                else
                {
                    for (int i = 0; i < phone_number.Length; i++)
                    {
                        if (phone_number[i] != r.phone_number[i])
                            phone_number_equals = false;
                    }
                }

                // Check for vaccines.
                bool vaccines_equals = true;
                if (vaccines.Length != r.vaccines.Length)
                    vaccines_equals = false;
                else
                {
                    for (int i = 0; i < vaccines.Length; i++)
                    {
                        if (vaccines[i].month != r.vaccines[i].month
                         || vaccines[i].year != r.vaccines[i].year)
                            vaccines_equals = false;
                    }
                }

                // Return the equality test.
                return vet_number == r.vet_number
                    && cfg == r.cfg
                    && phone_number_equals
                    && vaccines_equals
                    && plus == r.plus
                    && desexed == r.desexed;
            }
            else
                return false;
        }

        // Compress into 32 bits.
        public static void compress_32(byte[] src, int src_off, int src_count, byte[] dst, int dst_off, int radix)
        {
            // The sum of the values are kept in a long, with the current multiplier.
            long res = 0;
            long mul = 1;
            // The loop runs from the last value, so that value is least significant; for example,
            // {1, 2} in radix 11 gives 1*11 + 2 = 13. Only the low 32 bits of the sum are stored,
            // big-endian.
            for (int i = src_count - 1; i >= 0; i--)
            {
                // Multiply the current value by the current multiplier.
                int cur = src[src_off + i];
                res += cur * mul;

                // Increment the multiplier.
                mul *= radix;
            }

            // Set the resulting destination into 32 bits with 3 byte-shifts.
            dst[dst_off+0] = (byte)((res >> 24) & 0xFF);
            dst[dst_off+1] = (byte)((res >> 16) & 0xFF);
            dst[dst_off+2] = (byte)((res >>  8) & 0xFF);
            dst[dst_off+3] = (byte)((res      ) & 0xFF);
        }

        // Compress source to destination.
        public static void compress(byte[] src, int src_count, byte[] dst, int dst_count)
        {
            int i = 0;

            // Clear the destination table.
            for (; i < dst_count; i++)
                dst[i] = 0;

            // Output bits fill dst from its last byte, lowest bit first.
            int offset = dst_count - 1;
            int dst_bit = 0;
            for (i = 0; (i < src_count) && (offset >= 0); )
            {
                // Set bit
                if ((src[src_count - 1] & 0x01) != 0)
                    dst[offset] |= (byte)(1 << dst_bit);

                // Byte full.
                if (++dst_bit > 7)
                {
                    offset--;
                    dst_bit = 0;
                }

                // This halves the digit array in place, so src is consumed.
                int carry = 0;
                for (int j = i; j < src_count; j++)
                {
                    if (carry != 0)
                        src[j] += 40;
                    carry = src[j] & 0x01;
                    src[j] /= 2;
                }

                // Zero, move to the next source byte.
                if (src[i] == 0)
                    i++;
            }
        }

        // Uncompress source to destination.
        public static void uncompress(byte[] src, int src_count, byte[] dst, int dst_count, int _base)
        {
            // Each destination digit is the remainder of the source divided by the base.
            for (int j, offset = 0; offset < dst_count; offset++)
            {
                // result stays below base*256, so a base up to 256 fits in a ushort.
                ushort result = 0;
                for (j = 0; j < src_count; j++)
                {
                    result <<= 8;
                    result += (ushort)(src[j] & 0xFF);
                    // src is overwritten with the quotient, so the caller's array is consumed.
                    src[j] = (byte)(result / (ushort)_base);
                    result %= (ushort)_base;
                }
                // Remainders are written from the end, so the first digit comes out most
                // significant, matching compress_32.
                dst[dst_count - offset - 1] = (byte)result;
            }
        }
    };
}
