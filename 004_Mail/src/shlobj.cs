using System;
using System.Runtime.InteropServices;

delegate void ResultCallback(w inst, object data);

/// <summary>
/// Padding (9) and Stream (10) are not single bits, so they overlap Data and Token when the values
/// are tested as flags.
/// </summary>
[Flags]
enum BufferType : uint
{
    Data = 1U,
    Token = 2,
    Padding = 0x9U,
    Stream = 0xaU,
}

/// <summary>
/// Sequential layout keeps the field order exactly as declared, which native code relies on.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
struct Luid
{
    public IntPtr LowPart;
    public IntPtr HighPart;
}

/// <summary>
/// Unicode char set marshals the strings as UTF-16; each length field must match its string.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
struct AuthIdentity
{
    [MarshalAs(UnmanagedType.LPWStr)]
    public string User;
    public int UserLength;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string Domain;
    public int DomainLength;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string Password;
    public int PasswordLength;
    public int Flags;
}

/// <summary>
/// Buffers points to an array of BufferCount SecBuffer entries.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
struct SecBufferDesc
{
    internal uint Version;
    internal int BufferCount;
    internal IntPtr Buffers;
}

[StructLayout(LayoutKind.Sequential)]
struct SecBuffer
{
    /// <summary>
    /// Field order and sizes must stay as declared because the struct is passed to native code.
    /// </summary>
    internal uint ByteCount;
    internal BufferType Type;
    internal IntPtr Token;
}
