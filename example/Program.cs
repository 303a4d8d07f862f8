/*
 * Demonstrates the enum helpers and struct packing end to end. It prints the numbered-description
 * list and the name-to-value dictionary of EQPStatus, then builds an EQPStatusInfo from the
 * dictionary entry for Run. It then turns a CellJobInfo into its byte form and reads it back from
 * those bytes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Garretor.Middleware.Entities;
using Garretor.Middleware.Extensions;

namespace Garretor.Middleware.Example
{
    /// <summary>
    /// Only Stop and Run carry a Description, so the printed description list mixes descriptions
    /// with plain member names.
    /// </summary>
    public enum EQPStatus : ushort
    {
        [Description("Down")]
        Stop = 0,
        Idle = 1,
        [Description("Running")]
        Run = 2,
        Alarm = 3
    }

    /// <summary>
    /// With Pack = 1 the fields sit back to back with no padding: 2 bytes for Step, 4 for Count and
    /// 8 for Barcode, 14 in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct CellJobInfo : IJobInfo
    {
        public ushort Step;
        public int Count;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string Barcode;

        public void Notices_FieldOnly()
        {
        }
    }

    public static class Program
    {
        public static void Main()
        {
            foreach (var Item in EnumerationUtils.ToNumDescriptionList<EQPStatus, ushort>())
            {
                Console.WriteLine($"ToNumDescriptionList: {Item.Key} = {Item.Value}");
            }
            var Dictionary = EnumerationUtils.ToDictionary<EQPStatus, ushort>();
            foreach (var Item in Dictionary)
            {
                Console.WriteLine($"ToDictionary: {Item.Key} = {Item.Value}");
            }

            // The dictionary is keyed by member name, so nameof gives the key; First throws if no
            // entry matches.
            var Status = new EQPStatusInfo { EQPStatusType = Dictionary.First(e => e.Key == nameof(EQPStatus.Run)) };
            Console.WriteLine($"EQPStatusInfo: {Status.EQPStatusType.Key} ({Status.EQPStatusType.Value})");

            // Count 258 is 0x00000102, so with the little-endian layout its bytes read
            // 02-01-00-00.
            var JobInfo = new CellJobInfo { Step = 2, Count = 258, Barcode = "AB12" };
            Console.WriteLine($"Length: {StructExtension.GetStructLength<CellJobInfo>()}");
            var Bytes = JobInfo.ToBytes();
            Console.WriteLine($"Bytes: {BitConverter.ToString(Bytes)}");
            var Back = Bytes.ToStruct<CellJobInfo>();
            Console.WriteLine($"Read back: Step={Back.Step} Count={Back.Count} Barcode={Back.Barcode}");
        }
    }
}
