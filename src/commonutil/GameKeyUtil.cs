/*
 * Translates Windows Forms key events into Android key codes and meta-state flags, and also holds
 * standalone diagnostics that query Windows Management Instrumentation for the OS caption and
 * hardware, and tally a folder's files by extension. ConvertKeyCode and ConvertMetastate each read
 * the same ZEvent on their own, so a caller needs both to describe one key press: the code says
 * which key, and the meta-state says which modifiers come with it. The WMI and file helpers share
 * no state with the key methods and, apart from GetVersion, write their results to the console
 * instead of returning them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using MultiScreen.velvilix.keyboard;

namespace MultiScreen.velvilix.commonutil;

/// <summary>
/// Holder of static helpers with no instance data, so calls may come in any order.
/// </summary>
internal class GameKeyUtil
{
    /// <summary>
    /// Maps a key in two passes: editing and navigation keys first, whatever modifiers are held,
    /// then printable keys only when Alt is up. A key found in neither pass, such as a function key
    /// or a numeric-keypad key, returns AKEYCODE_UNKNOWN.
    /// </summary>
    public static AndroidKeycode ConvertKeyCode(ZEvent keys)
    {
        // AKEYCODE_UNKNOWN doubles as the no-match marker that the check after this switch relies
        // on.
        var result = AndroidKeycode.AKEYCODE_UNKNOWN;
        // Only keys.Key is matched here, so Shift, Control and Alt don't change the outcome and
        // Ctrl+Left still yields AKEYCODE_DPAD_LEFT.
        switch (keys.Key)
        {
            case System.Windows.Forms.Keys.Enter:
                result = AndroidKeycode.AKEYCODE_ENTER;
                break;
            case System.Windows.Forms.Keys.Escape:
                result = AndroidKeycode.AKEYCODE_ESCAPE;
                break;
            // Windows Back erases before the cursor, which is Android's AKEYCODE_DEL; Windows
            // Delete erases after it and maps to AKEYCODE_FORWARD_DEL instead.
            case System.Windows.Forms.Keys.Back:
                result = AndroidKeycode.AKEYCODE_DEL;
                break;
            case System.Windows.Forms.Keys.Delete:
                result = AndroidKeycode.AKEYCODE_FORWARD_DEL;
                break;
            case System.Windows.Forms.Keys.Tab:
                result = AndroidKeycode.AKEYCODE_TAB;
                break;
            case System.Windows.Forms.Keys.Home:
                result = AndroidKeycode.AKEYCODE_MOVE_HOME;
                break;
            case System.Windows.Forms.Keys.End:
                result = AndroidKeycode.AKEYCODE_MOVE_END;
                break;
            case System.Windows.Forms.Keys.PageUp:
                result = AndroidKeycode.AKEYCODE_PAGE_UP;
                break;
            case System.Windows.Forms.Keys.PageDown:
                result = AndroidKeycode.AKEYCODE_PAGE_DOWN;
                break;
            // Arrow keys become D-pad directions on the Android side.
            case System.Windows.Forms.Keys.Left:
                result = AndroidKeycode.AKEYCODE_DPAD_LEFT;
                break;
            case System.Windows.Forms.Keys.Right:
                result = AndroidKeycode.AKEYCODE_DPAD_RIGHT;
                break;
            case System.Windows.Forms.Keys.Up:
                result = AndroidKeycode.AKEYCODE_DPAD_UP;
                break;
            case System.Windows.Forms.Keys.Down:
                result = AndroidKeycode.AKEYCODE_DPAD_DOWN;
                break;
        }

        // Any result but AKEYCODE_UNKNOWN means the first switch matched, so those keys are sent
        // even with Alt down.
        if (result != AndroidKeycode.AKEYCODE_UNKNOWN) return result;
        // Alt suppresses every printable key: Alt+A returns AKEYCODE_UNKNOWN, while Ctrl+A and
        // Shift+A both return AKEYCODE_A and leave the modifiers to ConvertMetastate.
        if (keys.Alt) return result;
        switch (keys.Key)
        {
            // Letters map one to one and carry no case; upper case is expressed only through
            // AMETA_SHIFT_ON from ConvertMetastate.
            case System.Windows.Forms.Keys.A:
                result = AndroidKeycode.AKEYCODE_A;
                break;
            case System.Windows.Forms.Keys.B:
                result = AndroidKeycode.AKEYCODE_B;
                break;
            case System.Windows.Forms.Keys.C:
                result = AndroidKeycode.AKEYCODE_C;
                break;
            case System.Windows.Forms.Keys.D:
                result = AndroidKeycode.AKEYCODE_D;
                break;
            case System.Windows.Forms.Keys.E:
                result = AndroidKeycode.AKEYCODE_E;
                break;
            case System.Windows.Forms.Keys.F:
                result = AndroidKeycode.AKEYCODE_F;
                break;
            case System.Windows.Forms.Keys.G:
                result = AndroidKeycode.AKEYCODE_G;
                break;
            case System.Windows.Forms.Keys.H:
                result = AndroidKeycode.AKEYCODE_H;
                break;
            case System.Windows.Forms.Keys.I:
                result = AndroidKeycode.AKEYCODE_I;
                break;
            case System.Windows.Forms.Keys.J:
                result = AndroidKeycode.AKEYCODE_J;
                break;
            case System.Windows.Forms.Keys.K:
                result = AndroidKeycode.AKEYCODE_K;
                break;
            case System.Windows.Forms.Keys.L:
                result = AndroidKeycode.AKEYCODE_L;
                break;
            case System.Windows.Forms.Keys.M:
                result = AndroidKeycode.AKEYCODE_M;
                break;
            case System.Windows.Forms.Keys.N:
                result = AndroidKeycode.AKEYCODE_N;
                break;
            case System.Windows.Forms.Keys.O:
                result = AndroidKeycode.AKEYCODE_O;
                break;
            case System.Windows.Forms.Keys.P:
                result = AndroidKeycode.AKEYCODE_P;
                break;
            case System.Windows.Forms.Keys.Q:
                result = AndroidKeycode.AKEYCODE_Q;
                break;
            case System.Windows.Forms.Keys.R:
                result = AndroidKeycode.AKEYCODE_R;
                break;
            case System.Windows.Forms.Keys.S:
                result = AndroidKeycode.AKEYCODE_S;
                break;
            case System.Windows.Forms.Keys.T:
                result = AndroidKeycode.AKEYCODE_T;
                break;
            case System.Windows.Forms.Keys.U:
                result = AndroidKeycode.AKEYCODE_U;
                break;
            case System.Windows.Forms.Keys.V:
                result = AndroidKeycode.AKEYCODE_V;
                break;
            case System.Windows.Forms.Keys.W:
                result = AndroidKeycode.AKEYCODE_W;
                break;
            case System.Windows.Forms.Keys.X:
                result = AndroidKeycode.AKEYCODE_X;
                break;
            case System.Windows.Forms.Keys.Y:
                result = AndroidKeycode.AKEYCODE_Y;
                break;
            case System.Windows.Forms.Keys.Z:
                result = AndroidKeycode.AKEYCODE_Z;
                break;
            // D0 to D9 are the top-row digits; NumPad0 to NumPad9 have no case here and come back
            // as AKEYCODE_UNKNOWN.
            case System.Windows.Forms.Keys.D0:
                result = AndroidKeycode.AKEYCODE_0;
                break;
            case System.Windows.Forms.Keys.D1:
                result = AndroidKeycode.AKEYCODE_1;
                break;
            case System.Windows.Forms.Keys.D2:
                result = AndroidKeycode.AKEYCODE_2;
                break;
            case System.Windows.Forms.Keys.D3:
                result = AndroidKeycode.AKEYCODE_3;
                break;
            case System.Windows.Forms.Keys.D4:
                result = AndroidKeycode.AKEYCODE_4;
                break;
            case System.Windows.Forms.Keys.D5:
                result = AndroidKeycode.AKEYCODE_5;
                break;
            case System.Windows.Forms.Keys.D6:
                result = AndroidKeycode.AKEYCODE_6;
                break;
            case System.Windows.Forms.Keys.D7:
                result = AndroidKeycode.AKEYCODE_7;
                break;
            case System.Windows.Forms.Keys.D8:
                result = AndroidKeycode.AKEYCODE_8;
                break;
            case System.Windows.Forms.Keys.D9:
                result = AndroidKeycode.AKEYCODE_9;
                break;
            case System.Windows.Forms.Keys.Space:
                result = AndroidKeycode.AKEYCODE_SPACE;
                break;
            // Each Oem key maps to the Android key for its unshifted US-layout character, for
            // example OemQuestion (the /? key) to AKEYCODE_SLASH and Oemtilde to AKEYCODE_GRAVE.
            case System.Windows.Forms.Keys.OemMinus:
                result = AndroidKeycode.AKEYCODE_MINUS;
                break;
            case System.Windows.Forms.Keys.Oemplus:
                result = AndroidKeycode.AKEYCODE_EQUALS;
                break;
            case System.Windows.Forms.Keys.OemOpenBrackets:
                result = AndroidKeycode.AKEYCODE_LEFT_BRACKET;
                break;
            case System.Windows.Forms.Keys.OemCloseBrackets:
                result = AndroidKeycode.AKEYCODE_RIGHT_BRACKET;
                break;
            case System.Windows.Forms.Keys.OemPipe:
                result = AndroidKeycode.AKEYCODE_BACKSLASH;
                break;
            case System.Windows.Forms.Keys.OemSemicolon:
                result = AndroidKeycode.AKEYCODE_SEMICOLON;
                break;
            case System.Windows.Forms.Keys.OemQuotes:
                result = AndroidKeycode.AKEYCODE_APOSTROPHE;
                break;
            case System.Windows.Forms.Keys.Oemcomma:
                result = AndroidKeycode.AKEYCODE_COMMA;
                break;
            case System.Windows.Forms.Keys.OemPeriod:
                result = AndroidKeycode.AKEYCODE_PERIOD;
                break;
            case System.Windows.Forms.Keys.OemQuestion:
                result = AndroidKeycode.AKEYCODE_SLASH;
                break;
            case System.Windows.Forms.Keys.Oemtilde:
                result = AndroidKeycode.AKEYCODE_GRAVE;
                break;
            case System.Windows.Forms.Keys.PageUp:
                break;
            case System.Windows.Forms.Keys.PageDown:
                break;
            case System.Windows.Forms.Keys.End:
                break;
            case System.Windows.Forms.Keys.Home:
                break;
            case System.Windows.Forms.Keys.Left:
                break;
            case System.Windows.Forms.Keys.Up:
                break;
            case System.Windows.Forms.Keys.Right:
                break;
            case System.Windows.Forms.Keys.Down:
                break;
            // Select, Print, Execute, Snapshot, Insert and Help match but assign nothing, so they
            // return AKEYCODE_UNKNOWN just as unlisted keys do.
            case System.Windows.Forms.Keys.Select:
                break;
            case System.Windows.Forms.Keys.Print:
                break;
            case System.Windows.Forms.Keys.Execute:
                break;
            case System.Windows.Forms.Keys.Snapshot:
                break;
            case System.Windows.Forms.Keys.Insert:
                break;
            case System.Windows.Forms.Keys.Delete:
                break;
            case System.Windows.Forms.Keys.Help:
                break;
        }

        // Reached only with Alt up; the value is a printable key's code or AKEYCODE_UNKNOWN.
        return result;
    }

    /// <summary>
    /// Returns the Caption of the first Win32_OperatingSystem instance WMI reports, or "Unknown"
    /// when the query yields no instance; the call blocks while the WMI query runs.
    /// </summary>
    public static string GetVersion()
    {
        // The searcher and the result collection both sit in using declarations, so they are
        // released when the method exits, including through the early return inside the loop.
        using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
        using var results = searcher.Get();
        foreach (var os in results)
        {
            return os["Caption"].ToString();
        }

        return "Unknown";
    }

    /// <summary>
    /// Prints CPU, GPU, total RAM and disk sizes to the console in that order and returns nothing;
    /// each section is a separate WMI query, and a machine with several processors, adapters or
    /// drives gets one line per instance.
    /// </summary>
    public static void GetDevice()
    {
        using var cpuSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
        using var cpus = cpuSearcher.Get();
        foreach (ManagementObject cpu in cpus)
        {
            // The null-conditional turns a missing Name into nothing after the label, because
            // concatenating null adds an empty string.
            Console.WriteLine("CPU Model: " + cpu["Name"]?.ToString());
        }


        using var gpuSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");
        using var gpus = gpuSearcher.Get();
        foreach (ManagementObject gpu in gpus)
        {
            Console.WriteLine("GPU Model: " + gpu["Name"]?.ToString());
        }


        using var memorySearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMemory");
        // Kept as long because Capacity is in bytes, and a single module can already exceed the
        // int range.
        var totalMemory = 0L;
        using var memories = memorySearcher.Get();
        foreach (ManagementObject memory in memories)
        {
            // Convert.ToInt64 turns the boxed WMI value into a number; a null Capacity converts to
            // 0 and adds nothing.
            totalMemory += Convert.ToInt64(memory["Capacity"]);
        }

        // Two integer divisions turn bytes into whole mebibytes and drop any remainder: two 8 GiB
        // modules give 17179869184 / 1024 / 1024 = 16384 MB. The division happens before the
        // string concatenation because / binds tighter than +.
        Console.WriteLine("Total RAM: " + totalMemory / 1024 / 1024 + " MB");


        using var diskSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
        using var disks = diskSearcher.Get();
        foreach (ManagementObject disk in disks)
        {
            // Size is printed raw in bytes, not converted as the RAM total is.
            Console.WriteLine("Disk Size: " + disk["Size"]?.ToString() + " bytes");
        }
    }

    /// <summary>
    /// Groups the files directly inside dir by lower-cased extension, without descending into
    /// subfolders, and prints each group's count and summed byte size, then the overall totals.
    /// Directory.GetFiles throws if dir does not exist, and nothing is printed in that case.
    /// </summary>
    public static void GetFileType(string dir)
    {
        // Maps each extension to a tuple of file count and total length; the tuple is a value, so
        // an update stores a new tuple under the key.
        var fileTypeStats = new Dictionary<string, (int count, long size)>();
        var files = Directory.GetFiles(dir);

        foreach (var file in files)
        {
            // Lower-casing merges .TXT and .txt into one entry; a file with no extension is
            // grouped under an empty key like any other.
            var extension = Path.GetExtension(file).ToLower();
            // Seeding (0, 0) first lets the next statement read count and size without a
            // missing-key exception.
            if (!fileTypeStats.ContainsKey(extension))
            {
                fileTypeStats[extension] = (0, 0);
            }

            // Example: a.log of 100 bytes, then b.LOG of 50 bytes, leaves ".log" at (2, 150).
            // FileInfo.Length reads the size at this moment, so a file removed between listing and
            // here throws.
            fileTypeStats[extension] = (fileTypeStats[extension].count + 1,
                fileTypeStats[extension].size + new FileInfo(file).Length);
        }

        Console.WriteLine("File Type Statistics:");
        // Dictionary enumeration order is unspecified, so the groups print in no guaranteed order.
        foreach (var stat in fileTypeStats)
        {
            Console.WriteLine($"{stat.Key}: Count={stat.Value.count}, Size={stat.Value.size} bytes");
        }

        // Totals are recomputed from the groups, so they always agree with the per-extension
        // lines; an empty folder prints the header and zero totals.
        var totalFiles = fileTypeStats.Values.Sum(v => v.count);
        var totalSize = fileTypeStats.Values.Sum(v => v.size);
        Console.WriteLine($"Total Files: {totalFiles}, Total Size: {totalSize} bytes");
    }

    /// <summary>
    /// Builds Android meta flags from the event's modifier booleans plus the live Caps Lock state.
    /// Unlike ConvertKeyCode, this method doesn't filter Alt, so Alt+A yields AMETA_ALT_ON even
    /// though its key code is AKEYCODE_UNKNOWN.
    /// </summary>
    public static AndroidMetastate ConvertMetastate(ZEvent keys)
    {
        // Starts empty, so a bare key press returns AMETA_NONE.
        var extendedMetaState = AndroidMetastate.AMETA_NONE;

        // Caps Lock is read from the live keyboard state when this runs, not from the event, and
        // counts as Shift on letters alone. Shift with Caps Lock on sends a letter without 0x01.
        if (keys.Shift != (keys.Key >= System.Windows.Forms.Keys.A && keys.Key <= System.Windows.Forms.Keys.Z
                && System.Windows.Forms.Control.IsKeyLocked(System.Windows.Forms.Keys.CapsLock)))
        {
            // Traced: A with Caps Lock on and Shift up gives false != true, so the flag is set; 1
            // with Caps Lock on and Shift down gives true != false, so it is set as well, because
            // Caps Lock never affects non-letters.
            extendedMetaState |= AndroidMetastate.AMETA_SHIFT_ON;
        }

        // Control and Alt pass through unchanged; with Caps Lock off, Ctrl+Shift+S yields
        // AMETA_SHIFT_ON | AMETA_CTRL_ON.
        if (keys.Control)
        {
            extendedMetaState |= AndroidMetastate.AMETA_CTRL_ON;
        }

        if (keys.Alt)
        {
            extendedMetaState |= AndroidMetastate.AMETA_ALT_ON;
        }

        // OR-ing the members keeps combinations, so the result need not equal a single named
        // AndroidMetastate member.
        return extendedMetaState;
    }
}
