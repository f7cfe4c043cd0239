/*
 * Starts a program on the interactive desktop of a chosen Windows session, using a duplicate of
 * the current process's own token. It opens the process token, duplicates it as a primary token,
 * sets the session id on the copy and then calls CreateProcessAsUser. Any failing step throws
 * Win32Exception with the last Win32 error, and every handle opened along the way is closed before
 * the method returns or throws.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace Brarovo.Troubleshooter.Core.Helper
{
    /// <summary>
    /// Starts a process with the service's own (elevated) token on the default desktop of a user's session (Windows only).
    /// </summary>
    public static class ProcessRunner
    {
        private const uint TokenAllAccess = 0xF01FF;
        private const int SecurityImpersonation = 2;
        private const int TokenPrimary = 1;
        private const int TokenSessionId = 12;
        private const uint CreateNoWindow = 0x08000000;
        private const uint CreateUnicodeEnvironment = 0x00000400;

        /// <returns>The started process, or null when it has already exited.</returns>
        public static Process StartElevatedOnActiveDesktop(ProcessStartInfo startInfo, int sessionId)
        {
            if (!OpenProcessToken(Process.GetCurrentProcess().Handle, TokenAllAccess, out var processToken))
                throw new Win32Exception();

            IntPtr token = IntPtr.Zero;
            try
            {
                // CreateProcessAsUser needs a primary token, hence TokenPrimary. Setting the
                // session id on the copy moves the new process into the target session, and
                // Windows allows that only to a caller holding the TCB privilege.
                if (!DuplicateTokenEx(processToken, TokenAllAccess, IntPtr.Zero, SecurityImpersonation, TokenPrimary, out token))
                    throw new Win32Exception();
                if (!SetTokenInformation(token, TokenSessionId, ref sessionId, sizeof(int)))
                    throw new Win32Exception();

                // cb must equal the marshaled struct size; winsta0\default is the interactive
                // window station and desktop of the session.
                var startupInfo = new StartupInfo { cb = Marshal.SizeOf(typeof(StartupInfo)), lpDesktop = @"winsta0\default" };
                // With a null application name, Windows takes the program from the first token of
                // the command line, so the file name is quoted to keep spaces intact. For example,
                // setup.exe with arguments /quiet gives "setup.exe" /quiet. Only FileName,
                // Arguments, WorkingDirectory and CreateNoWindow are read from startInfo.
                var commandLine = new StringBuilder($"\"{startInfo.FileName}\" {startInfo.Arguments}");
                var flags = startInfo.CreateNoWindow ? CreateNoWindow | CreateUnicodeEnvironment : CreateUnicodeEnvironment;
                if (!CreateProcessAsUser(token, null, commandLine, IntPtr.Zero, IntPtr.Zero, false, flags, IntPtr.Zero, startInfo.WorkingDirectory, ref startupInfo, out var processInfo))
                    throw new Win32Exception();

                // The thread handle is not used, so it is closed at once.
                CloseHandle(processInfo.hThread);
                try
                {
                    // GetProcessById throws ArgumentException when no process has that id, which
                    // is how a process that already exited turns into null. The raw process handle
                    // is closed either way.
                    return Process.GetProcessById(processInfo.dwProcessId);
                }
                catch (ArgumentException)
                {
                    return null;
                }
                finally
                {
                    CloseHandle(processInfo.hProcess);
                }
            }
            finally
            {
                // The check skips closing when no duplicate token was stored. processToken needs
                // no check, because a failed OpenProcessToken throws before this try.
                if (token != IntPtr.Zero)
                    CloseHandle(token);
                CloseHandle(processToken);
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct StartupInfo
        {
            public int cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public int dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
            public short wShowWindow, cbReserved2;
            public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct ProcessInformation
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public int dwProcessId;
            public int dwThreadId;
        }

        /// <summary>
        /// SetLastError = true on each import keeps the error code that the parameterless
        /// Win32Exception reads.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DuplicateTokenEx(IntPtr existingToken, uint desiredAccess, IntPtr tokenAttributes, int impersonationLevel, int tokenType, out IntPtr newToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool SetTokenInformation(IntPtr token, int tokenInformationClass, ref int tokenInformation, int tokenInformationLength);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool CreateProcessAsUser(IntPtr token, string applicationName, StringBuilder commandLine, IntPtr processAttributes, IntPtr threadAttributes,
            bool inheritHandles, uint creationFlags, IntPtr environment, string currentDirectory, ref StartupInfo startupInfo, out ProcessInformation processInformation);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);
    }
}
