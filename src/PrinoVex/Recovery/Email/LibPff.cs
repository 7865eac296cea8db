/*
 * P/Invoke bindings to the libpff C library, and small readers built on them that fetch one
 * property of a store item by its property type. Each native call returns an int status and hands
 * back an error handle through an out parameter. The helpers treat any result other than 1 as a
 * missing value and free the error handle on that path. Strings and record data come in two calls:
 * a size call first, then a fill into a buffer of that size. The bytes are decoded as UTF-8 up to
 * the first zero. Item handles obtained elsewhere are released through Free.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// The calls into libpff (libpff.so.1) that the reader makes, and helpers that read one
    /// property of an item. Each helper gives null, or its unset value, when the item lacks it.
    /// </summary>
    internal static class LibPff
    {
        /// <summary>
        /// The library name the runtime resolves for every DllImport below, so a file with this
        /// name must be loadable by the native loader.
        /// </summary>
        private const string Lib = "libpff.so.1";

        /// <summary>
        /// Every call returns its status as an int, which the helpers below compare with 1. On
        /// failure, error receives a handle that must be released through FreeError or ErrorText.
        /// </summary>
        [DllImport(Lib)] internal static extern int libpff_check_file_signature(string filename, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_initialize(out IntPtr file, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_open(IntPtr file, string filename, int accessFlags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_close(IntPtr file, out IntPtr error);
        /// <summary>
        /// The handle is taken by ref so the library can reset the caller's variable after freeing.
        /// The same holds for the item, record set and record entry free calls.
        /// </summary>
        [DllImport(Lib)] internal static extern int libpff_file_free(ref IntPtr file, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_get_type(IntPtr file, out byte type, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_get_size(IntPtr file, out ulong size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_get_root_folder(IntPtr file, out IntPtr item, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_free(ref IntPtr item, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_identifier(IntPtr item, out uint identifier, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_number_of_record_sets(IntPtr item, out int count, out IntPtr error);
        /// <summary>
        /// Name and body readers come in pairs: the _size call gives the byte count, then the
        /// second call fills a buffer of at least that count.
        /// </summary>
        [DllImport(Lib)] internal static extern int libpff_folder_get_utf8_name_size(IntPtr folder, out UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_utf8_name(IntPtr folder, byte[] name, UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_number_of_sub_folders(IntPtr folder, out int count, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_sub_folder(IntPtr folder, int index, out IntPtr subFolder, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_number_of_sub_messages(IntPtr folder, out int count, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_sub_message(IntPtr folder, int index, out IntPtr message, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_plain_text_body_size(IntPtr message, out UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_plain_text_body(IntPtr message, byte[] body, UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_rtf_body_size(IntPtr message, out UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_rtf_body(IntPtr message, byte[] body, UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_html_body_size(IntPtr message, out UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_html_body(IntPtr message, byte[] body, UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_number_of_attachments(IntPtr message, out int count, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_attachment(IntPtr message, int index, out IntPtr attachment, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_recipients(IntPtr message, out IntPtr recipients, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_attachment_get_type(IntPtr attachment, out int type, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_attachment_get_data_size(IntPtr attachment, out ulong size, out IntPtr error);
        /// <summary>
        /// Unlike the other calls, this returns a pointer-sized value rather than an int status.
        /// </summary>
        [DllImport(Lib)] internal static extern IntPtr libpff_attachment_data_read_buffer(IntPtr attachment, byte[] buffer, UIntPtr size, out IntPtr error);
        /// <summary>
        /// set picks the record set and type picks the property. Every helper here passes 0 for the
        /// flags byte.
        /// </summary>
        [DllImport(Lib)] internal static extern int libpff_item_get_entry_value_utf8_string_size(IntPtr item, int set, uint type, out UIntPtr size, byte flags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_entry_value_utf8_string(IntPtr item, int set, uint type, byte[] value, UIntPtr size, byte flags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_entry_value_32bit(IntPtr item, int set, uint type, out uint value, byte flags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_entry_value_boolean(IntPtr item, int set, uint type, out byte value, byte flags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_entry_value_filetime(IntPtr item, int set, uint type, out ulong value, byte flags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_entry_value_floating_point(IntPtr item, int set, uint type, out double value, byte flags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_record_set_by_index(IntPtr item, int index, out IntPtr recordSet, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_set_free(ref IntPtr recordSet, out IntPtr error);
        /// <summary>
        /// valueType narrows the lookup to one property value type; BinaryValues passes 0x1102
        /// here.
        /// </summary>
        [DllImport(Lib)] internal static extern int libpff_record_set_get_entry_by_type(IntPtr recordSet, uint type, uint valueType, out IntPtr entry, byte flags, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_free(ref IntPtr entry, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_data_size(IntPtr entry, out UIntPtr size, out IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_data(IntPtr entry, byte[] data, UIntPtr size, out IntPtr error);
        /// <summary>
        /// Writes the error text as zero-terminated bytes into a caller buffer of the given size.
        /// </summary>
        [DllImport(Lib)] internal static extern int libpff_error_sprint(IntPtr error, byte[] text, UIntPtr size);
        [DllImport(Lib)] internal static extern void libpff_error_free(ref IntPtr error);

        /// <summary>
        /// Passed as accessFlags to libpff_file_open to open a store for reading.
        /// </summary>
        internal const int ReadAccess = 1;

        /// <summary>The text of a libpff error, which is freed.</summary>
        internal static string ErrorText(IntPtr error)
        {
            // A zero handle carries no message, so a fixed text is returned without calling into
            // the library.
            if (error == IntPtr.Zero)
            {
                return "unknown error";
            }
            // 1024 bytes caps how much of the message is read back.
            byte[] text = new byte[1024];
            libpff_error_sprint(error, text, (UIntPtr)text.Length);
            // The error is freed here, so a handle passed to ErrorText must not be freed or used
            // again by the caller.
            libpff_error_free(ref error);
            return Utf8(text);
        }

        /// <summary>
        /// A zero handle is skipped, so Free can be called on a variable that never received an
        /// item.
        /// </summary>
        internal static void Free(ref IntPtr item)
        {
            IntPtr error;
            if (item != IntPtr.Zero)
            {
                libpff_item_free(ref item, out error);
            }
        }

        internal static string Utf8(byte[] text)
        {
            // Decodes up to the first zero byte, or the whole array when there is none. The bytes
            // of "Inbox" followed by 0 give "Inbox", and any buffer space after the terminator is
            // ignored.
            int end = Array.IndexOf(text, (byte)0);
            return Encoding.UTF8.GetString(text, 0, end < 0 ? text.Length : end);
        }

        internal static string String(IntPtr item, uint type, int set = 0)
        {
            IntPtr error;
            UIntPtr size;
            // The size comes first, so a missing property fails here before any buffer is
            // allocated.
            if (libpff_item_get_entry_value_utf8_string_size(item, set, type, out size, 0, out error) != 1)
            {
                FreeError(ref error);
                return null;
            }
            // The reported size includes the terminating zero, which Utf8 strips.
            byte[] value = new byte[(int)size];
            // If this fill fails, the buffer stays all zero bytes and the result is an empty
            // string.
            libpff_item_get_entry_value_utf8_string(item, set, type, value, size, 0, out error);
            FreeError(ref error);
            // A value whose first two characters are 0x01 and 0x04 followed by "RE: Plans" comes
            // back as "RE: Plans". Values shorter than two characters, or not starting with 0x01,
            // are returned as read.
            string text = Utf8(value);
            // A subject that holds a prefix starts with 0x01 and the prefix length.
            return text.Length >= 2 && text[0] == '\u0001' ? text.Substring(2) : text;
        }

        /// <summary>
        /// unset is what a missing property yields, so a caller can pass a value such as -1 to tell
        /// absence apart from a stored 0.
        /// </summary>
        internal static int Int(IntPtr item, uint type, int unset = 0, int set = 0)
        {
            IntPtr error;
            uint value;
            if (libpff_item_get_entry_value_32bit(item, set, type, out value, 0, out error) != 1)
            {
                FreeError(ref error);
                return unset;
            }
            // The unsigned value is reinterpreted as signed, so 0xFFFFFFFF becomes -1.
            return (int)value;
        }

        internal static bool Bool(IntPtr item, uint type)
        {
            IntPtr error;
            byte value;
            if (libpff_item_get_entry_value_boolean(item, 0, type, out value, 0, out error) != 1)
            {
                FreeError(ref error);
                return false;
            }
            // Only record set 0 is read. Any nonzero byte counts as true, and a missing property
            // gives false.
            return value != 0;
        }

        internal static double Double(IntPtr item, uint type)
        {
            IntPtr error;
            double value;
            // Only record set 0 is read, and a missing property gives 0.
            if (libpff_item_get_entry_value_floating_point(item, 0, type, out value, 0, out error) != 1)
            {
                FreeError(ref error);
                return 0;
            }
            return value;
        }

        /// <summary>A FILETIME property in UTC; DateTime.MinValue when unset.</summary>
        internal static DateTime Time(IntPtr item, uint type)
        {
            IntPtr error;
            ulong value;
            // A stored zero is treated like a missing time, so both give DateTime.MinValue.
            if (libpff_item_get_entry_value_filetime(item, 0, type, out value, 0, out error) != 1 || value == 0)
            {
                FreeError(ref error);
                return DateTime.MinValue;
            }
            // FromFileTimeUtc throws past the FILETIME of DateTime.MaxValue, so larger stored
            // values are clamped to DateTime.MaxValue. Other values come back with Kind Utc.
            return value >= (ulong)DateTime.MaxValue.ToFileTimeUtc() ? DateTime.MaxValue : DateTime.FromFileTimeUtc((long)value);
        }

        /// <summary>The values of a multi-valued binary property: a count, offsets, then the data.</summary>
        internal static byte[][] BinaryValues(IntPtr item, uint type)
        {
            IntPtr error;
            IntPtr recordSet;
            IntPtr entry;
            UIntPtr size;
            // Only the first record set is searched. If it can't be read, the result is an empty
            // array rather than null.
            if (libpff_item_get_record_set_by_index(item, 0, out recordSet, out error) != 1)
            {
                FreeError(ref error);
                return new byte[0][];
            }
            byte[] data = new byte[0];
            // 0x1102 is the MAPI multi-valued binary type. When no such entry exists, data stays
            // empty and the count below is 0.
            if (libpff_record_set_get_entry_by_type(recordSet, type, 0x1102, out entry, 0, out error) == 1)
            {
                libpff_record_entry_get_data_size(entry, out size, out error);
                data = new byte[(int)size];
                libpff_record_entry_get_data(entry, data, size, out error);
                libpff_record_entry_free(ref entry, out error);
            }
            FreeError(ref error);
            libpff_record_set_free(ref recordSet, out error);
            // The layout is a 32-bit count, then count 32-bit offsets from the start of data, then
            // the values. With count 2, offsets 12 and 20, and 28 bytes of data, value 0 is bytes
            // 12 to 19 and value 1 is bytes 20 to 27.
            int count = data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
            byte[][] values = new byte[count][];
            for (int i = 0; i < count; i++)
            {
                // Offset i sits at byte 4 + 4 × i, right after the count.
                int offset = BitConverter.ToInt32(data, 4 + 4 * i);
                // Each value ends where the next one's offset begins, and the last runs to the end
                // of data.
                int next = i + 1 < count ? BitConverter.ToInt32(data, 8 + 4 * i) : data.Length;
                values[i] = new byte[next - offset];
                Array.Copy(data, offset, values[i], 0, next - offset);
            }
            return values;
        }

        internal static void FreeError(ref IntPtr error)
        {
            // Zero means no error was set, so there is nothing to release.
            if (error != IntPtr.Zero)
            {
                libpff_error_free(ref error);
            }
        }
    }
}
