/*
 * Converts between structs and byte arrays by marshaling through a temporary unmanaged buffer. The
 * buffer size comes from Marshal.SizeOf, which follows the struct's marshaling layout and
 * attributes rather than its managed size.
 */
using System;
using System.Runtime.InteropServices;

namespace Garretor.Middleware.Extensions
{
    public static class StructExtension
    {
        /// <summary>
        /// 结构标记的长度，取决于所有成员的大小,如果成员类型有指定大小则成员占用对应的大小
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        public static int GetStructLength<TObject>() where TObject : struct
        {
            return Marshal.SizeOf(typeof(TObject));
        }

        public static byte[] ToBytes<TObject>(this TObject structure) where TObject : struct
        {
            var length = Marshal.SizeOf(structure);
            // Writes the marshaled size to standard output on every call.
            Console.WriteLine(length);
            var pointer = Marshal.AllocHGlobal(length);
            try
            {
                // fDeleteOld is false because the buffer is freshly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(structure, pointer, false);
                var array = new byte[length];
                Marshal.Copy(pointer, array, 0, length);
                return array;
            }
            finally
            {
                // Freed in finally so the unmanaged block is released even if marshaling throws.
                Marshal.FreeHGlobal(pointer);
            }
        }

        public static TObject ToStruct<TObject>(this byte[] datas) where TObject : struct
        {
            var length = Marshal.SizeOf(typeof(TObject));
            var pointer = Marshal.AllocHGlobal(length);
            try
            {
                // Copies exactly SizeOf bytes from the start of datas; a shorter array makes
                // Marshal.Copy throw, and bytes past that length are ignored.
                Marshal.Copy(datas, 0, pointer, length);
                return (TObject)Marshal.PtrToStructure(pointer, typeof(TObject));
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }



    }
}
