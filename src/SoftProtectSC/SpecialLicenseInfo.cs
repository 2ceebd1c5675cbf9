/*
 * Holds a set of license fields and converts them to and from a text record. To build the record,
 * each field goes through SpecialCryptoAlgorithm.Process in Encrypt mode, the result is read back
 * as ASCII text, and the parts are joined with '|'. ToBytes and ToString build the record; ToBytes
 * first pads most fields to fixed widths with '*'. FromBytes and FromString split the record into
 * eleven parts, run each through Process in Decrypt mode and parse it into the matching field.
 * Fields are matched only by position, so writer and reader must keep the same order.
 */
using System;
using System.Text;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Each field can be set through a constructor or a property. It can also be restored from a
    /// record made by ToBytes or ToString, through FromBytes or FromString.
    /// </summary>
    public class LicenseInfo
    {
        #region Private field declarations...

        /// <summary>
        /// Joins the encrypted parts and is the only thing used to split them again. Reading works
        /// only if no encrypted part contains this character.
        /// </summary>
        private char separator = '|';
        /// <summary>
        /// Pads short values and stands in for spaces in date text. Readers strip or swap it back
        /// with Trim or Replace.
        /// </summary>
        private char filling = '*';

        /// <summary>
        /// Pins are padded up to this width when written. The full constructor also uses it as a
        /// limit: a pin must be shorter than this, so at most 9 characters.
        /// </summary>
        private int pinMaxLength = 10;
        /// <summary>
        /// File names are padded to 200 characters in ToBytes; longer names are written as they
        /// are.
        /// </summary>
        private int fileNameMaxLength = 200;

        private DateTime creationTime;
        private DateTime lastAccess;
        private string extension;
        private int openCounter;
        private long contentInfoPosition;
        private IdentityType idType;
        private string pinCode;
        private string fileName;
        private DateTime endDateOfUsing;
        private int maxCountOfOpenTimes;
        private string restrictionPin;

        #endregion

        #region Inherited.

        /// <summary>
        /// Starts every field at its empty value: MinValue dates, zero counters, empty strings and
        /// IdentityType.None.
        /// </summary>
        public LicenseInfo()
        {
            creationTime = DateTime.MinValue;
            lastAccess = DateTime.MinValue;
            extension = String.Empty;
            openCounter = 0;
            contentInfoPosition = 0;
            idType = IdentityType.None;
            pinCode = String.Empty;
            fileName = String.Empty;
            endDateOfUsing = DateTime.MinValue;
            maxCountOfOpenTimes = 0;
            restrictionPin = String.Empty;
        }

        public LicenseInfo(DateTime create, DateTime last, string fileExtension, int open, long posContent, IdentityType type, string pin, string fullName, DateTime endDate, int maxOpenCount, string restrictionPinCode)
        {
            creationTime = create;
            lastAccess = last;
            extension = fileExtension;
            openCounter = open;
            contentInfoPosition = posContent;
            idType = type;
            // Keeps a pin only if it is under 10 characters. For example, "12345" is stored, but
            // "1234567890" becomes the empty string. A null pin throws here, since Length is read.
            pinCode = pin.Length < pinMaxLength ? pin : String.Empty;
            fileName = fullName;
            endDateOfUsing = endDate;
            maxCountOfOpenTimes = maxOpenCount;
            restrictionPin = restrictionPinCode;
        }

        #endregion

        #region Public routine operations.

        /// <summary>
        /// Writes all eleven fields in a fixed order. Dates have their spaces turned into '*', and
        /// int and long fields are zero-filled to a fixed width. The enum name, the pins and the
        /// file name are padded with '*', and the extension is written as it is.
        /// </summary>
        public byte[] ToBytes()
        {
            string licenseInfoString = Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(this.creationTime.ToString().Replace(' ', filling), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(this.lastAccess.ToString().Replace(' ', filling), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.extension, SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxValue(this.openCounter), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxValue(this.contentInfoPosition), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxEnumItem(this.idType), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxPinLength(this.pinCode), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxFileNameLength(this.fileName), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.endDateOfUsing.ToString().Replace(' ', filling), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxValue(this.maxCountOfOpenTimes), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxPinLength(this.restrictionPin), SpecialCryptoAlgorithm.CryptoMode.Encrypt));

            // The joined text is turned back into bytes with ASCII, so characters outside ASCII
            // become '?'.
            byte[] rtn = Encoding.ASCII.GetBytes(licenseInfoString);

            return rtn;
        }

        /// <summary>
        /// Reverses ToBytes: splits on '|' and decrypts each part in order. It then parses dates
        /// with DateTime.Parse and numbers with Convert, and strips the '*' padding. A record with
        /// fewer than eleven parts throws IndexOutOfRangeException at the first missing index.
        /// </summary>
        public void FromBytes(byte[] licenseInfo)
        {
            string licenseInfoString = Encoding.ASCII.GetString(licenseInfo, 0, licenseInfo.Length);

            string[] strings = licenseInfoString.Split(separator);

            // The '*' put in place of spaces is turned back into spaces before parsing.
            // DateTime.ToString and DateTime.Parse both use the current culture, so the record
            // must be read under a culture that accepts the format it was written in.
            creationTime = DateTime.Parse(Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(strings[0], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Replace(filling, ' '));

            lastAccess = DateTime.Parse(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[1], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Replace(filling, ' '));

            extension = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[2], SpecialCryptoAlgorithm.CryptoMode.Decrypt));

            // Leading zeros from the padding do not matter here: "0000000042" converts to 42.
            openCounter = Convert.ToInt32(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[3], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            contentInfoPosition = Convert.ToInt64(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[4], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            // The enum text was padded with '*' when written. idTypeFromString trims that padding
            // before matching the name.
            idType = idTypeFromString(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[5], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            // Trim removes the '*' from both ends, so "12345*****" comes back as "12345".
            pinCode = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[6], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Trim(filling);
            fileName = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[7], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Trim(filling);

            endDateOfUsing = DateTime.Parse(Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(strings[8], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Replace(filling, ' '));

            maxCountOfOpenTimes = Convert.ToInt32(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[9], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            restrictionPin = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[10], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Trim(filling);
        }

        /// <summary>
        /// Builds the same eleven-part record as ToBytes but returns it as a string. Here the
        /// counters, position, enum name, pin and file name are encrypted without padding; only the
        /// restriction pin is padded. FromString can still read the record, because Convert accepts
        /// unpadded digits and Trim has nothing to remove.
        /// </summary>
        public override string ToString()
        {
            string licenseInfoString = Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(this.creationTime.ToString().Replace(' ', filling), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(this.lastAccess.ToString().Replace(' ', filling), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.extension, SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.openCounter.ToString(), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.contentInfoPosition.ToString(), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.idType.ToString(), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.pinCode, SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.fileName, SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.endDateOfUsing.ToString().Replace(' ', filling), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(this.maxCountOfOpenTimes.ToString(), SpecialCryptoAlgorithm.CryptoMode.Encrypt)) + separator +
            Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(alignByMaxPinLength(this.restrictionPin), SpecialCryptoAlgorithm.CryptoMode.Encrypt));

            return licenseInfoString;
        }

        /// <summary>
        /// Same parsing as FromBytes, starting from a string instead of ASCII bytes.
        /// </summary>
        public void FromString(string licenseInfo)
        {
            string[] strings = licenseInfo.Split(separator);

            creationTime = DateTime.Parse(Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(strings[0], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Replace(filling, ' '));

            lastAccess = DateTime.Parse(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[1], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Replace(filling, ' '));

            extension = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[2], SpecialCryptoAlgorithm.CryptoMode.Decrypt));

            openCounter = Convert.ToInt32(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[3], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            contentInfoPosition = Convert.ToInt64(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[4], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            idType = idTypeFromString(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[5], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            pinCode = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[6], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Trim(filling);
            fileName = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[7], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Trim(filling);

            endDateOfUsing = DateTime.Parse(Encoding.ASCII.GetString(
            Special.SpecialCryptoAlgorithm.Process(strings[8], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Replace(filling, ' '));

            maxCountOfOpenTimes = Convert.ToInt32(Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[9], SpecialCryptoAlgorithm.CryptoMode.Decrypt)));

            restrictionPin = Encoding.ASCII.GetString(Special.SpecialCryptoAlgorithm.Process(strings[10], SpecialCryptoAlgorithm.CryptoMode.Decrypt)).Trim(filling);
        }

        #endregion

        #region Private routine operations.

        /// <summary>
        /// Gives a number a fixed-width text form. For int, "D10" turns 42 into "0000000042"; for
        /// long, "D19" gives nineteen digits. A negative value gets an extra leading '-'. Any type
        /// not matched by the checks below returns the empty string.
        /// </summary>
        private string alignByMaxValue(ValueType value)
        {
            string rtn = String.Empty;

            if (value is int)
                rtn = ((int)value).ToString("D10");
            else if (value is long)
                rtn = ((long)value).ToString("D19");
            else if (value is decimal)
                rtn = ((decimal)value).ToString("D29");
            else if (value is float)
                rtn = ((float)value).ToString("E8");
            else if (value is double)
                rtn = ((double)value).ToString("E16");

            return rtn;
        }

        /// <summary>
        /// Pads the enum name with '*' up to the length of "WorkStation", which is 11 characters.
        /// For example, "USB" becomes "USB********" and "None" becomes "None*******".
        /// </summary>
        private string alignByMaxEnumItem(LicenseInfo.IdentityType type)
        {
            string enumItem = LicenseInfo.IdentityType.WorkStation.ToString();
            string inputEnumItem = type.ToString();

            while (inputEnumItem.Length < enumItem.Length)
            {
                inputEnumItem += filling;
            }

            return inputEnumItem;
        }

        /// <summary>
        /// Appends '*' until the pin is 10 characters long, so "123" becomes "123*******". Longer
        /// pins are returned as they are.
        /// </summary>
        private string alignByMaxPinLength(string pin)
        {
            while (pin.Length < pinMaxLength)
            {
                pin += filling;
            }

            return pin;
        }

        /// <summary>
        /// Same padding as for pins, but to 200 characters.
        /// </summary>
        private string alignByMaxFileNameLength(string name)
        {
            while (name.Length < fileNameMaxLength)
            {
                name += filling;
            }

            return name;
        }

        /// <summary>
        /// Removes the '*' padding and matches the exact enum name. Any other text, including the
        /// empty string, gives IdentityType.None.
        /// </summary>
        private IdentityType idTypeFromString(string type)
        {
            type = type.Trim(filling);

            switch (type)
            {
                case "USB":
                    return IdentityType.USB;
                case "WorkStation":
                    return IdentityType.WorkStation;
                case "None":
                    return IdentityType.None;
                default:
                    return IdentityType.None;
            }
        }

        #endregion

        #region Properties.

        public DateTime CreationTime
        {
            get
            {
                return creationTime;
            }
            set
            {
                creationTime = value;
            }
        }

        public DateTime LastAccess
        {
            get
            {
                return lastAccess;
            }
            set
            {
                lastAccess = value;
            }
        }

        public string Extension
        {
            get
            {
                return extension;
            }
            set
            {
                extension = value;
            }
        }

        public int OpenCounter
        {
            get
            {
                return openCounter;
            }
            set
            {
                openCounter = value;
            }
        }

        public long ContentInfoPosition
        {
            get
            {
                return contentInfoPosition;
            }
            set
            {
                contentInfoPosition = value;
            }
        }

        public IdentityType IdType
        {
            get
            {
                return idType;
            }
            set
            {
                idType = value;
            }
        }

        /// <summary>
        /// Unlike the full constructor, this setter does not check length. Pins of 10 or more
        /// characters are kept and written without padding.
        /// </summary>
        public string PinCode
        {
            get
            {
                return pinCode;
            }
            set
            {
                pinCode = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public DateTime EndDateOfUsing
        {
            get
            {
                return endDateOfUsing;
            }
            set
            {
                endDateOfUsing = value;
            }
        }

        public int MaxCountOfOpenTimes
        {
            get
            {
                return maxCountOfOpenTimes;
            }
            set
            {
                maxCountOfOpenTimes = value;
            }
        }

        public string RestrictionPin
        {
            get
            {
                return restrictionPin;
            }
            set
            {
                restrictionPin = value;
            }
        }

        #endregion

        #region Public types declarations...

        /// <summary>
        /// The member names are written into the record as text and matched by name in
        /// idTypeFromString. Renaming a member, or adding one longer than WorkStation, changes what
        /// is written and read.
        /// </summary>
        public enum IdentityType
        {
            USB,
            WorkStation,
            None
        };

        #endregion
    }
}
