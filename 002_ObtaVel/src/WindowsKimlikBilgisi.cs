/*
 * Writes one credential for a server through the Win32 CredWrite call. The password is encoded as
 * UTF-16 bytes and copied into unmanaged memory that the CREDENTIAL struct points at. That memory
 * is freed in finally whether the write succeeds or throws, and a failed write raises a
 * Win32Exception carrying the system error code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ObtaVel
{
    /// <summary>
    /// Stores a share credential in the Windows credential store (Credential Manager), so the
    /// share reconnects after a restart. Windows-only, like its caller OrtakKlasorBaglantisi.
    /// </summary>
    public static class WindowsKimlikBilgisi
    {
        /// <summary>
        /// Marshaling is sequential, so the field order and types must match the native record
        /// exactly; reordering or dropping a field corrupts the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct CREDENTIAL
        {
            public int Flags;
            public int Type;
            public string TargetName;
            public string Comment;
            public long LastWritten;
            public int CredentialBlobSize;
            public IntPtr CredentialBlob;
            public int Persist;
            public int AttributeCount;
            public IntPtr Attributes;
            public string TargetAlias;
            public string UserName;
        }

        [DllImport("advapi32.dll", EntryPoint = "CredWriteW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredWrite(ref CREDENTIAL credential, int flags);

        public static void Kaydet(string sunucu, string kullaniciAdi, string parola)
        {
            // A null password becomes an empty blob of length zero; a four-character password
            // gives 8 bytes, with no terminating zero.
            byte[] parolaBaytlari = System.Text.Encoding.Unicode.GetBytes(parola ?? "");
            IntPtr blob = Marshal.AllocHGlobal(parolaBaytlari.Length);
            try
            {
                Marshal.Copy(parolaBaytlari, 0, blob, parolaBaytlari.Length);
                var kimlik = new CREDENTIAL
                {
                    Type = 2,      // CRED_TYPE_DOMAIN_PASSWORD: used for SMB shares
                    TargetName = sunucu,
                    UserName = kullaniciAdi,
                    CredentialBlob = blob,
                    CredentialBlobSize = parolaBaytlari.Length,
                    Persist = 2    // CRED_PERSIST_LOCAL_MACHINE
                };
                // SetLastError on the import is what lets GetLastWin32Error return the failure
                // code here.
                if (!CredWrite(ref kimlik, 0))
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "Kimlik bilgisi kaydedilemedi.");
            }
            finally
            {
                Marshal.FreeHGlobal(blob);
            }
        }
    }
}
