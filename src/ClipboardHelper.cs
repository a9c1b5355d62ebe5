/*
 * Reads and writes Unicode text on the Windows clipboard through user32 and kernel32 P/Invoke
 * calls. GetText and SetText each open the clipboard with no owner window and do their work inside
 * try/finally blocks that close it again. A failure to open throws before anything needs cleanup.
 * GetText locks the clipboard's global memory block, copies it into a managed buffer and decodes
 * UTF-16 up to the first aligned two-byte zero. SetText encodes the text with a terminator, copies
 * it into a new movable global block and hands that block to the clipboard, while ContainsText
 * only checks whether the Unicode text format is present.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GenRpa
{
    public static class ClipboardHelper
    {
        #region Win32 API 선언

        // 클립보드 포맷 상수
        private const uint CF_TEXT = 1;
        /// <summary>
        /// Format ids for IsClipboardFormatAvailable, GetClipboardData and SetClipboardData; every
        /// method here passes CF_UNICODETEXT, which is UTF-16 text.
        /// </summary>
        private const uint CF_UNICODETEXT = 13;
        
        // 메모리 할당 플래그
        private const uint GMEM_MOVEABLE = 0x0002;
        /// <summary>
        /// GlobalAlloc flags: the clipboard takes its data from a movable block, and zero-init
        /// leaves any bytes past the copied data as zero.
        /// </summary>
        private const uint GMEM_ZEROINIT = 0x0040;

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after one of these
        /// calls returns false or zero.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool CloseClipboard();

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool EmptyClipboard();

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr GetClipboardData(uint uFormat);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool IsClipboardFormatAvailable(uint format);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GlobalAlloc(uint uFlags, int dwBytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int GlobalSize(IntPtr hMem);

        #endregion

        /// <summary>
        /// 클립보드에서 텍스트를 읽어옵니다.
        /// </summary>
        /// <returns>클립보드의 텍스트, 텍스트가 없으면 빈 문자열</returns>
        public static string GetText()
        {
            // With no owner window this fails while another window holds the clipboard open; the
            // throw happens before the try, so CloseClipboard is never called for a clipboard that
            // was not opened.
            if (!OpenClipboard(IntPtr.Zero))
            {
                throw new Exception("클립보드를 열 수 없습니다.");
            }

            try
            {
                // UNICODETEXT 포맷으로 시도
                if (!IsClipboardFormatAvailable(CF_UNICODETEXT))
                {
                    // Missing Unicode text yields an empty string rather than an error, and the
                    // finally still closes the clipboard.
                    return string.Empty;
                }

                IntPtr hClipboardData = GetClipboardData(CF_UNICODETEXT);
                if (hClipboardData == IntPtr.Zero)
                {
                    return string.Empty;
                }

                // The handle belongs to the clipboard, so it is only locked and unlocked here and
                // never freed.
                IntPtr pchData = GlobalLock(hClipboardData);
                if (pchData == IntPtr.Zero)
                {
                    return string.Empty;
                }

                try
                {
                    // 문자열의 길이를 구하기 위해 null 문자를 찾습니다.
                    int size = GlobalSize(hClipboardData);
                    // GlobalSize gives the size of the whole block, which can be larger than the
                    // text, so the full block is copied and then scanned for the terminator.
                    byte[] buffer = new byte[size];
                    Marshal.Copy(pchData, buffer, 0, size);

                    // null 문자 위치 찾기
                    int nullPos = buffer.Length;
                    // Steps by two so each test covers one whole UTF-16 code unit; 'A' followed by
                    // U+0100 is 41 00 00 01, and the zero pair at odd offset 1 would otherwise cut
                    // the text. For "Hi" the bytes 48 00 69 00 00 00 stop at nullPos 4; with no
                    // terminator the whole block decodes.
                    for (int index = 0; index + 1 < buffer.Length; index += 2)
                    {
                        if (buffer[index] == 0 && buffer[index + 1] == 0)
                        {
                            nullPos = index;
                            break;
                        }
                    }
                    
                    // UTF-16 문자열이므로 2바이트의 배수여야 합니다.
                    if (nullPos % 2 == 1)
                    {
                        nullPos--;
                    }

                    return Encoding.Unicode.GetString(buffer, 0, nullPos);
                }
                finally
                {
                    // Unlocked only after the bytes are in the managed buffer, so decoding no
                    // longer touches clipboard memory.
                    GlobalUnlock(hClipboardData);
                }
            }
            finally
            {
                // Runs on every path after a successful open, including the early empty-string
                // returns.
                CloseClipboard();
            }
        }

        /// <summary>
        /// 클립보드에 텍스트를 씁니다.
        /// </summary>
        /// <param name="text">클립보드에 쓸 텍스트</param>
        public static void SetText(string text)
        {
            // Null is rejected before the clipboard is opened; an empty string is accepted and
            // writes just the terminator.
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }

            if (!OpenClipboard(IntPtr.Zero))
            {
                throw new Exception("클립보드를 열 수 없습니다.");
            }

            try
            {
                // Clears the existing clipboard contents in every format before the new text is
                // set.
                EmptyClipboard();

                // UTF-16 (UNICODE) 인코딩으로 변환
                byte[] data = Encoding.Unicode.GetBytes(text + '\0');
                // The size includes the two-byte terminator, so "ab" encodes to 6 bytes.
                int dataSize = data.Length;

                // 전역 메모리 할당
                IntPtr hGlobal = GlobalAlloc(GMEM_MOVEABLE | GMEM_ZEROINIT, dataSize);
                // A failed allocation throws before the inner try, so there is nothing to free;
                // the outer finally still closes the clipboard.
                if (hGlobal == IntPtr.Zero)
                {
                    throw new Exception("메모리를 할당할 수 없습니다.");
                }

                try
                {
                    IntPtr pGlobal = GlobalLock(hGlobal);
                    if (pGlobal == IntPtr.Zero)
                    {
                        throw new Exception("메모리를 잠글 수 없습니다.");
                    }

                    try
                    {
                        Marshal.Copy(data, 0, pGlobal, dataSize);
                    }
                    finally
                    {
                        // Unlocked before SetClipboardData whether or not the copy succeeded.
                        GlobalUnlock(hGlobal);
                    }

                    if (SetClipboardData(CF_UNICODETEXT, hGlobal) == IntPtr.Zero)
                    {
                        throw new Exception("클립보드에 데이터를 쓸 수 없습니다.");
                    }

                    // 성공적으로 설정했으면 hGlobal의 소유권이 넘어갔으므로 GlobalFree 호출하지 않음
                    hGlobal = IntPtr.Zero;
                }
                finally
                {
                    // A non-zero handle here means SetClipboardData failed or an earlier step
                    // threw, so the block is still owned here and is freed.
                    if (hGlobal != IntPtr.Zero)
                    {
                        GlobalFree(hGlobal);
                    }
                }
            }
            finally
            {
                CloseClipboard();
            }
        }

        /// <summary>
        /// 클립보드에 텍스트가 있는지 확인합니다.
        /// </summary>
        /// <returns>텍스트가 있으면 true, 없으면 false</returns>
        public static bool ContainsText()
        {
            // Checks format availability without opening the clipboard.
            return IsClipboardFormatAvailable(CF_UNICODETEXT);
        }
    }
}
