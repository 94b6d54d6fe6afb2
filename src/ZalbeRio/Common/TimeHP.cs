/*
 * P/Invoke declarations for the kernel32 functions that read and set the system clock in UTC and
 * local time. A SystemTime struct carries the value between them and converts to and from
 * DateTime.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ZalbeRio.Common
{
    /// <summary>
    /// Win32时间API
    /// </summary>
    public class Win32
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Win32()
        {
        }



        [DllImport("KERNEL32.DLL", EntryPoint = "SetSystemTime")]
        public static extern bool SetSystemTime(ref SystemTime time);

        [DllImport("KERNEL32.DLL", EntryPoint = "SetLocalTime")]
        public static extern bool SetLocalTime(ref SystemTime time);

        [DllImport("KERNEL32.DLL", EntryPoint = "GetSystemTime")]
        public static extern void GetSystemTime(ref SystemTime time);

        [DllImport("KERNEL32.DLL", EntryPoint = "GetLocalTime")]
        public static extern void GetLocalTime(ref SystemTime time);

    }

  public struct SystemTime
  {
    /// <summary>
    /// These are eight ushort fields in the Win32 SYSTEMTIME order, and the struct is marshalled by
    /// ref in field order, so reordering or retyping them breaks the calls.
    /// </summary>
    public ushort wYear;
    public ushort wMonth;
    public ushort wDayOfWeek;
    public ushort wDay;
    public ushort wHour;
    public ushort wMinute;
    public ushort wSecond;
    public ushort wMilliseconds;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FromDateTime(DateTime dateTime)
    {
      wYear = (ushort)dateTime.Year;
      wMonth = (ushort)dateTime.Month;
      // DayOfWeek numbers Sunday as 0, the same numbering SYSTEMTIME uses.
      wDayOfWeek = (ushort)dateTime.DayOfWeek;
      wDay = (ushort)dateTime.Day;
      wHour = (ushort)dateTime.Hour;
      wMinute = (ushort)dateTime.Minute;
      wSecond = (ushort)dateTime.Second;
      wMilliseconds = (ushort)dateTime.Millisecond;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime ToDateTime()
    {
      // wMilliseconds and wDayOfWeek are not used here, so a round trip through SystemTime drops
      // sub-second precision.
      return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond);
    }
  }
}
