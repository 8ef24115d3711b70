/*
 * Rewrites C# source text held in a string into Java text for three groups of calls: file and path
 * members in _g1579, Convert calls in _g1580, and static Parse calls in _g1582. Each method takes
 * the text by ref and changes it over a series of passes. A pass first folds the System-qualified
 * spelling into the short name, then finds each call and its matching closing parenthesis, splits
 * the arguments on commas, and rebuilds the call only for argument counts it recognizes. All loops
 * read App._g58 as a stop signal, and the date branches read Options._g1650. Pass order matters
 * where one pass reads text that a later pass would change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

internal static partial class Copyright_LorriVik_g1501 {
    /// <summary>
    /// Works through the file, path and directory members one call name at a time and writes the
    /// Java text back into _p0. Every loop searches from one past the previous hit, so the scan
    /// always moves forward whether or not a rewrite happened. None of the replacement texts
    /// contains the name being searched, so no call is rewritten twice. A call with an argument
    /// count that is not recognized keeps its C# form, and the scan goes on to the next one.
    /// </summary>
    private static void _g1579(ref string _p0) {
        // Constant-like members map to java.io.File fields and System.getProperty lookups by plain
        // text replacement, with no argument scan. Each member is handled in both its
        // System-qualified and its short spelling.
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Environment.OSVersion", "System.getProperty(\"os.version\")", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Environment.OSVersion", "System.getProperty(\"os.version\")", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Environment.UserName", "System.getProperty(\"user.name\")", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Environment.UserName", "System.getProperty(\"user.name\")", true, true);
        // Folding the System.IO prefix away first lets the single search below catch both
        // spellings.
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Path.IsPathRooted", "Path.IsPathRooted", true, true);
        int posPathIsPathRooted = -1;
        while ((posPathIsPathRooted = Copyright_LorriVik_g3686._g3740(_p0, "Path.IsPathRooted(", posPathIsPathRooted + 1, true)) > -1) {
            // When App._g58 is set, the method returns at once and every pass not yet run is
            // skipped, so _p0 is left partly converted. The same check sits in every scanning loop
            // in this file.
            if (App._g58)
                return;
            // The searched pattern ends in "(", so IndexOf from the hit lands on the call's own
            // opening parenthesis, and _g390 matches from there.
            int posOpeningParen = _p0.IndexOf('(', posPathIsPathRooted);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            // An unmatched parenthesis ends this whole pass, so any later Path.IsPathRooted calls
            // stay as written. The passes after this one still run.
            if (posClosingParen == -1)
                break;
            string isPathRootedArg = _g382._g388(_p0, posOpeningParen, posClosingParen);
            // Only a non-empty, single-argument call is rewritten; any other call is skipped and
            // the scan moves on.
            if (isPathRootedArg.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(isPathRootedArg, ',', false).Length == 1) {
                // A negated check becomes a "== null" test and the '!' is then removed, so no
                // double negation is left. For example, "!Path.IsPathRooted(p)" becomes
                // "java.nio.file.Paths.get(p).getRoot() == null". Without a '!', the test is "!=
                // null".
                if (posPathIsPathRooted > 0 && Copyright_LorriVik_g3686._g3757(_p0, posPathIsPathRooted - 1) == '!')
                {
                    // The call is replaced before the '!' is removed because posPathIsPathRooted
                    // and posClosingParen were measured on the unchanged text. Removing the '!'
                    // first would shift the call left by one or two characters, and the
                    // replacement would cut the wrong span.
                    _p0 = _g1003._g1005(_p0, posPathIsPathRooted, 1 + posClosingParen - posPathIsPathRooted, "java.nio.file.Paths.get(" + isPathRootedArg + ").getRoot() == null");
                    // LastIndexOf searches back from just before the call, so it finds the '!'
                    // checked above. If a space follows the '!', both characters are removed.
                    int posExclamationMark = _p0.LastIndexOf('!', posPathIsPathRooted - 1);
                    if (_p0[posExclamationMark + 1] == ' ')
                        _p0 = _p0.Remove(posExclamationMark, 2);
                    else
                        _p0 = _p0.Remove(posExclamationMark, 1);
                }
                else
                    _p0 = _g1003._g1005(_p0, posPathIsPathRooted, 1 + posClosingParen - posPathIsPathRooted, "java.nio.file.Paths.get(" + isPathRootedArg + ").getRoot() != null");
            }
        }
        // Only the two-argument Path.Combine is rewritten, into
        // Paths.get(first).resolve(second).toString(). For example, Path.Combine(dir, "a.txt")
        // becomes java.nio.file.Paths.get(dir).resolve("a.txt").toString(). Calls with three or
        // more parts keep their C# form.
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Path.Combine", "Path.Combine", true, true);
        int posPathCombine = -1;
        while ((posPathCombine = Copyright_LorriVik_g3686._g3740(_p0, "Path.Combine(", posPathCombine + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posPathCombine);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;
            string pathCombineArgs = _g382._g388(_p0, posOpeningParen, posClosingParen);
            // An empty argument list skips the hit without ending the pass, because the next loop
            // test searches on from it.
            if (pathCombineArgs.Length > 0) {
                string[] pathCombineParams = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(pathCombineArgs, ',', false);
                if (pathCombineParams.Length == 2) {
                    string pathCombinePart1 = pathCombineParams[0].Trim();
                    // This special case relies on the Path.Combine pass running before the global
                    // CurrentDirectory replacement near the end of the method. If that replacement
                    // ran first, the first argument would already be Java text, this comparison
                    // would never match, and the call would take the generic branch.
                    if (pathCombinePart1 == "Environment.CurrentDirectory" || pathCombinePart1 == "System.Environment.CurrentDirectory")
                        _p0 = _g1003._g1005(_p0, posPathCombine, 1 + posClosingParen - posPathCombine, "java.nio.file.Paths.get(\"\").toAbsolutePath().resolve(" + pathCombineParams[1].Trim() + ").toString()");
                    else
                        _p0 = _g1003._g1005(_p0, posPathCombine, 1 + posClosingParen - posPathCombine, "java.nio.file.Paths.get(" + pathCombineParams[0].Trim() + ").resolve(" + pathCombineParams[1].Trim() + ").toString()");
                }
            }
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Path.GetFullPath", "Path.GetFullPath", true, true);
        int posPathGetFullPath = -1;
        while ((posPathGetFullPath = Copyright_LorriVik_g3686._g3740(_p0, "Path.GetFullPath(", posPathGetFullPath + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posPathGetFullPath);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;
            string getFullPathArg = _g382._g388(_p0, posOpeningParen, posClosingParen);
            // The whole argument text goes into the java.io.File constructor without splitting, so
            // any non-empty argument list is rewritten. For example, Path.GetFullPath(p) becomes
            // (new java.io.File(p)).getAbsolutePath().
            if (getFullPathArg.Length > 0)
                _p0 = _g1003._g1005(_p0, posPathGetFullPath, 1 + posClosingParen - posPathGetFullPath, "(new java.io.File(" + getFullPathArg + ")).getAbsolutePath()");
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Path.GetFileName", "Path.GetFileName", true, true);
        int posPathGetFileName = -1;
        while ((posPathGetFileName = Copyright_LorriVik_g3686._g3740(_p0, "Path.GetFileName(", posPathGetFileName + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posPathGetFileName);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;
            string getFileNameArg = _g382._g388(_p0, posOpeningParen, posClosingParen);
            // Same shape as GetFullPath: Path.GetFileName(p) becomes (new
            // java.io.File(p)).getName(). The argument is placed untrimmed.
            if (getFileNameArg.Length > 0)
                _p0 = _g1003._g1005(_p0, posPathGetFileName, 1 + posClosingParen - posPathGetFileName, "(new java.io.File(" + getFileNameArg + ")).getName()");
        }

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Path.GetDirectoryName", "Path.GetDirectoryName", true, true);
        int posPathGetDirectoryName = -1;
        while ((posPathGetDirectoryName = Copyright_LorriVik_g3686._g3740(_p0, "Path.GetDirectoryName(", posPathGetDirectoryName + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posPathGetDirectoryName);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;
            string getDirectoryNameArg = _g382._g388(_p0, posOpeningParen, posClosingParen);
            // Path.GetDirectoryName(p) becomes (new java.io.File(p)).getParent(). As in the two
            // passes above, the argument count is not checked.
            if (getDirectoryNameArg.Length > 0)
                _p0 = _g1003._g1005(_p0, posPathGetDirectoryName, 1 + posClosingParen - posPathGetDirectoryName, "(new java.io.File(" + getDirectoryNameArg + ")).getParent()");
        }

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.File.Copy", "File.Copy", true, true);
        int posFileCopy = -1;
        while ((posFileCopy = Copyright_LorriVik_g3686._g3740(_p0, "File.Copy(", posFileCopy + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posFileCopy);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;
            string fileCopyArgs = _g382._g388(_p0, posOpeningParen, posClosingParen);
            // An empty argument list uses continue rather than break, so the scan goes on to the
            // next File.Copy.
            if (fileCopyArgs.Length == 0)
                continue;
            string[] fileCopyParams = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(fileCopyArgs, ',', false);
            // Two arguments, or a third that reads exactly "false", copy with COPY_ATTRIBUTES
            // only. A third that reads exactly "true" adds REPLACE_EXISTING. The third argument is
            // compared as trimmed text, so a variable or any other expression there matches
            // neither branch and the call stays unchanged. For example, File.Copy(a, b, true)
            // becomes java.nio.file.Files.copy(Paths.get(a), Paths.get(b),
            // StandardCopyOption.COPY_ATTRIBUTES, StandardCopyOption.REPLACE_EXISTING).
            if (fileCopyParams.Length == 2 || (fileCopyParams.Length == 3 && fileCopyParams[2].Trim() == "false"))
                _p0 = _g1003._g1005(_p0, posFileCopy, 1 + posClosingParen - posFileCopy, "java.nio.file.Files.copy(Paths.get(" + fileCopyParams[0].Trim() + "), Paths.get(" + fileCopyParams[1].Trim() + "), StandardCopyOption.COPY_ATTRIBUTES)");
            else if (fileCopyParams.Length == 3 && fileCopyParams[2].Trim() == "true")
                _p0 = _g1003._g1005(_p0, posFileCopy, 1 + posClosingParen - posFileCopy, "java.nio.file.Files.copy(Paths.get(" + fileCopyParams[0].Trim() + "), Paths.get(" + fileCopyParams[1].Trim() + "), StandardCopyOption.COPY_ATTRIBUTES, StandardCopyOption.REPLACE_EXISTING)");
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.File.Move", "File.Move", true, true);
        int posFileMove = -1;
        while ((posFileMove = Copyright_LorriVik_g3686._g3740(_p0, "File.Move(", posFileMove + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posFileMove);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;
            string fileMoveArgs = _g382._g388(_p0, posOpeningParen, posClosingParen);
            if (fileMoveArgs.Length == 0)
                continue;
            string[] fileMoveParams = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(fileMoveArgs, ',', false);
            // Only the two-argument File.Move is rewritten, into Files.move over two Paths.get
            // values. A call with any other count keeps its C# form.
            if (fileMoveParams.Length == 2)
                _p0 = _g1003._g1005(_p0, posFileMove, 1 + posClosingParen - posFileMove, "java.nio.file.Files.move(Paths.get(" + fileMoveParams[0].Trim() + "), java.nio.file.Paths.get(" + fileMoveParams[1].Trim() + "))");
        }

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.File.ReadAllText", "File.ReadAllText", true, true);
        int posFileReadAllText = -1;
        while ((posFileReadAllText = Copyright_LorriVik_g3686._g3740(_p0, "File.ReadAllText(", posFileReadAllText + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posFileReadAllText);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            // Unlike the passes above, an unmatched parenthesis here does not end the pass. The
            // hit is skipped and the search resumes one character later.
            if (posClosingParen > -1) {
                string fileReadAllTextArgs = _g382._g388(_p0, posOpeningParen, posClosingParen);
                if (fileReadAllTextArgs.Length > 0) {
                    string[] fileReadAllTextParams = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(fileReadAllTextArgs, ',', false);
                    // With one argument, only "File.ReadAllText".Length characters from the hit
                    // are swapped, so the parentheses and the argument stay in place. For example,
                    // File.ReadAllText(p) becomes java.nio.file.Files.readString(p).
                    if (fileReadAllTextParams.Length == 1)
                        _p0 = _g1003._g1005(_p0, posFileReadAllText, "File.ReadAllText".Length, "java.nio.file.Files.readString");
                    else if (fileReadAllTextParams.Length == 2) {
                        string filePathArg = fileReadAllTextParams[0].Trim();
                        // The encoding argument is passed through _g1602 before it is placed
                        // second, and the whole call span from the name to the closing parenthesis
                        // is rebuilt.
                        string encodingArg = _g1602(fileReadAllTextParams[1].Trim());
                        _p0 = _g1003._g1005(_p0, posFileReadAllText, 1 + posClosingParen - posFileReadAllText, "java.nio.file.Files.readString(" + filePathArg + ", " + encodingArg + ")");
                    }
                }
            }
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.File.WriteAllText", "File.WriteAllText", true, true);
        int posFileWriteAllText = -1;
        while ((posFileWriteAllText = Copyright_LorriVik_g3686._g3740(_p0, "File.WriteAllText(", posFileWriteAllText + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posFileWriteAllText);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen > -1) {
                string fileWriteAllTextArgs = _g382._g388(_p0, posOpeningParen, posClosingParen);
                if (fileWriteAllTextArgs.Length > 0) {
                    string[] fileWriteAllTextParams = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(fileWriteAllTextArgs, ',', false);
                    // Two arguments (path and content) only get their name swapped and keep their
                    // argument list. Three arguments rebuild the call, with the encoding run
                    // through _g1602 and placed last. Any other count is left alone.
                    if (fileWriteAllTextParams.Length == 2)
                        _p0 = _g1003._g1005(_p0, posFileWriteAllText, "File.WriteAllText".Length, "java.nio.file.Files.writeString");
                    else if (fileWriteAllTextParams.Length == 3) {
                        string filePathArg = fileWriteAllTextParams[0].Trim();
                        string fileContentArg = fileWriteAllTextParams[1].Trim();
                        string encodingArg = _g1602(fileWriteAllTextParams[2].Trim());
                        _p0 = _g1003._g1005(_p0, posFileWriteAllText, 1 + posClosingParen - posFileWriteAllText, "java.nio.file.Files.writeString(" + filePathArg + ", " + fileContentArg + ", " + encodingArg + ")");
                    }
                }
            }
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.File.Exists", "File.Exists", true, true);
        Copyright_LorriVik_g3156._g3175(ref _p0, "File.Exists", "isFile()", "java.io.File", 1);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.File.Delete", "File.Delete", true, true);
        Copyright_LorriVik_g3156._g3175(ref _p0, "File.Delete", "delete()", "java.io.File", 1);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Directory.Exists", "Directory.Exists", true, true);
        Copyright_LorriVik_g3156._g3175(ref _p0, "Directory.Exists", "isDirectory()", "java.io.File", 1);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Directory.CreateDirectory", "Directory.CreateDirectory", true, true);
        Copyright_LorriVik_g3156._g3175(ref _p0, "Directory.CreateDirectory", "mkdirs()", "java.io.File", 1);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Directory.Move", "Directory.Move", true, true);
        int posDirectoryMove = -1;
        while ((posDirectoryMove = Copyright_LorriVik_g3686._g3740(_p0, "Directory.Move(", posDirectoryMove + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posDirectoryMove);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;

            string directoryMoveArgs = _g382._g388(_p0, posOpeningParen, posClosingParen);
            if (directoryMoveArgs.Length == 0)
                continue;
            string[] directoryMoveParams = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(directoryMoveArgs, ',', false);
            // Exactly two arguments are required. For example, Directory.Move(a, b) becomes (new
            // java.io.File(a)).renameTo(new java.io.File(b)).
            if (directoryMoveParams.Length == 2)
                _p0 = _g1003._g1005(_p0, posDirectoryMove, 1 + posClosingParen - posDirectoryMove, "(new java.io.File(" + directoryMoveParams[0].Trim() + ")).renameTo(new java.io.File(" + directoryMoveParams[1].Trim() + "))");
        }

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Directory.GetParent", "Directory.GetParent", true, true);
        int posDirectoryGetParent = -1;
        while ((posDirectoryGetParent = Copyright_LorriVik_g3686._g3740(_p0, "Directory.GetParent(", posDirectoryGetParent + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posDirectoryGetParent);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;

            if ((posClosingParen + 1) < _p0.Length) { // ensure it's not at the end of the file 
                if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(_p0, posClosingParen + 1, ".FullName", false, true, true)) {
                    // The tail is replaced before the head because posClosingParen was measured on
                    // the unchanged text. Swapping the 19-character "Directory.GetParent" for the
                    // 17-character "(new java.io.File" first would move the tail two characters
                    // left. For example, Directory.GetParent(d).FullName becomes (new
                    // java.io.File(d)).getParent().
                    _p0 = _g1003._g1005(_p0, posClosingParen + 1, ".FullName".Length, ").getParent()");
                    _p0 = _g1003._g1005(_p0, posDirectoryGetParent, "Directory.GetParent".Length, "(new java.io.File");
                }
                else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(_p0, posClosingParen + 1, ".getPath()", false, true, true)) {
                    _p0 = _g1003._g1005(_p0, posClosingParen + 1, ".getPath()".Length, ").getParent()");
                    _p0 = _g1003._g1005(_p0, posDirectoryGetParent, "Directory.GetParent".Length, "(new java.io.File");
                }
            }
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Directory.Delete", "Directory.Delete", true, true);
        int posDirectoryDelete = -1;
        while ((posDirectoryDelete = Copyright_LorriVik_g3686._g3740(_p0, "Directory.Delete(", posDirectoryDelete + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posDirectoryDelete);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;

            string directoryDeleteArgs = _g382._g388(_p0, posOpeningParen, posClosingParen);
            if (directoryDeleteArgs.Length == 0)
                continue;
            string[] directoryDeleteParams = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(directoryDeleteArgs, ',', false);
            // Only the single-argument Directory.Delete is rewritten, into (new
            // java.io.File(d)).delete(). The overload with a second argument keeps its C# form.
            if (directoryDeleteParams.Length == 1)
                _p0 = _g1003._g1005(_p0, posDirectoryDelete, 1 + posClosingParen - posDirectoryDelete, "(new java.io.File(" + directoryDeleteParams[0].Trim() + ")).delete()");
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Directory.GetFiles", "Directory.GetFiles", true, true);
        int posDirectoryGetFiles = -1;
        while ((posDirectoryGetFiles = Copyright_LorriVik_g3686._g3740(_p0, "Directory.GetFiles(", posDirectoryGetFiles + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posDirectoryGetFiles);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;

            string directoryGetFilesArg = _g382._g388(_p0, posOpeningParen, posClosingParen);
            if (directoryGetFilesArg.Length == 0)
                continue;
            // Only a single-argument call becomes (new
            // java.io.File(d)).list(java.io.File::isFile). A call with a search pattern or more
            // arguments is kept, and the argument is placed untrimmed.
            if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(directoryGetFilesArg, ',', false).Length == 1)
                _p0 = _g1003._g1005(_p0, posDirectoryGetFiles, 1 + posClosingParen - posDirectoryGetFiles, "(new java.io.File(" + directoryGetFilesArg + ")).list(java.io.File::isFile)");
        }
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.IO.Directory.GetDirectories", "Directory.GetDirectories", true, true);
        int posDirectoryGetDirectories = -1;
        while ((posDirectoryGetDirectories = Copyright_LorriVik_g3686._g3740(_p0, "Directory.GetDirectories(", posDirectoryGetDirectories + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posDirectoryGetDirectories);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen == -1)
                break;

            string directoryGetDirectoriesArg = _g382._g388(_p0, posOpeningParen, posClosingParen);
            if (directoryGetDirectoriesArg.Length == 0)
                continue;
            // The same rule applies to directories: Directory.GetDirectories(d) becomes (new
            // java.io.File(d)).list(java.io.File::isDirectory).
            if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(directoryGetDirectoriesArg, ',', false).Length == 1)
                _p0 = _g1003._g1005(_p0, posDirectoryGetDirectories, 1 + posClosingParen - posDirectoryGetDirectories, "(new java.io.File(" + directoryGetDirectoriesArg + ")).list(java.io.File::isDirectory)");
        }
       
        // Every CurrentDirectory reference still present becomes the absolute path of
        // Paths.get(""). The references taken as the first argument of Path.Combine were already
        // handled above.
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);
        if (App.Copyright_LorriVik_g6) {
            if (_g1003._g1014(_p0, "java.io.File") > -1)
                _g313.Copyright_LorriVik_g316("File");
            if (_g1003._g1014(_p0, "java.nio.file.Files") > -1)
                _g313.Copyright_LorriVik_g316("Files");
            if (_g1003._g1014(_p0, "java.nio.file.Paths") > -1)
                _g313.Copyright_LorriVik_g316("Paths");
        }
    }
    public static void _g1580(ref string _p0) {
        if (_p0.IndexOf('.') == -1)
            return;

        // The System-prefixed forms are folded only when "System." occurs at all. The g1516
        // entries see _p0 before this folding.
        if (Copyright_LorriVik_g3686._g3740(_p0, "System.", 0, true) > -1) {
            foreach (_g1510 conversionReplacement in Copyright_LorriVik_g1516)
                conversionReplacement._g1514(ref _p0);
            _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Convert.ToString", "Convert.ToString", true, true);

            _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Convert.ToChar", "Convert.ToChar", true, true);
            _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Convert.ToDateTime", "Convert.ToDateTime", true, true);
            _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Convert.ToDecimal", "Convert.ToDecimal", true, true);
        }

        int convertToStringPos = -1;
        while ((convertToStringPos = Copyright_LorriVik_g3686._g3740(_p0, "Convert.ToString(", convertToStringPos + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', convertToStringPos);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen > -1) {
                // The argument text is split on commas straight away, with no check for an empty
                // list.
                string[] args = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(_g382._g388(_p0, posOpeningParen, posClosingParen), ',', false);
                // One argument becomes String.valueOf(arg). Two arguments are rewritten only when
                // _g3783._g3867 reports the first as Int or Long and the second is the literal 2,
                // 8 or 16, which selects toBinaryString, toOctalString or toHexString. For
                // example, Convert.ToString(n, 16) with n an int becomes Integer.toHexString(n). A
                // base of 10, a base held in a variable, another type or another argument count
                // leaves the call as is.
                if (args.Length == 1)
                    _p0 = _g1003._g1005(_p0, convertToStringPos, 1 + posClosingParen - convertToStringPos, "String.valueOf(" + args[0].Trim() + ")");
                else if (args.Length == 2) {
                    string arg1 = args[0].Trim();
                    string arg2 = args[1].Trim();
                    _g418 arg1Type = _g3783._g3867(arg1);
                    if (arg1Type == _g418.Int) {
                        if (arg2 == "2")
                            _p0 = _g1003._g1005(_p0, convertToStringPos, 1 + posClosingParen - convertToStringPos, "Integer.toBinaryString(" + arg1 + ")");
                        else if (arg2 == "8")
                            _p0 = _g1003._g1005(_p0, convertToStringPos, 1 + posClosingParen - convertToStringPos, "Integer.toOctalString(" + arg1 + ")");
                        else if (arg2 == "16")
                            _p0 = _g1003._g1005(_p0, convertToStringPos, 1 + posClosingParen - convertToStringPos, "Integer.toHexString(" + arg1 + ")");
                    }
                    else if (arg1Type == _g418.Long) {
                        if (arg2 == "2")
                            _p0 = _g1003._g1005(_p0, convertToStringPos, 1 + posClosingParen - convertToStringPos, "Long.toBinaryString(" + arg1 + ")");
                        else if (arg2 == "8")
                            _p0 = _g1003._g1005(_p0, convertToStringPos, 1 + posClosingParen - convertToStringPos, "Long.toOctalString(" + arg1 + ")");
                        else if (arg2 == "16")
                            _p0 = _g1003._g1005(_p0, convertToStringPos, 1 + posClosingParen - convertToStringPos, "Long.toHexString(" + arg1 + ")");
                    }
                }
            }
        }
        Copyright_LorriVik_g3156._g3174(ref _p0, "Convert.ToChar", "char", true);

        int posConvertToDateTime = -1;
        while ((posConvertToDateTime = Copyright_LorriVik_g3686._g3740(_p0, "Convert.ToDateTime(", posConvertToDateTime + 1, true)) > -1) {
            if (App._g58)
                return;
            int posOpeningParen = _p0.IndexOf('(', posConvertToDateTime);
            int posClosingParen = _g382._g390(_p0, posOpeningParen);
            if (posClosingParen > -1) {
                string toDateTimeParam = _g382._g388(_p0, posOpeningParen, posClosingParen);
                // When _g3783._g3835 accepts the argument and option _g1668 is set, only the name
                // is swapped and the argument list is kept; with _g1670 it is parsed into a
                // java.util.Date. In every other enabled case the argument is cast to the chosen
                // Java date type. When neither option is set, the call stays untranslated.
                if (_g3783._g3835(toDateTimeParam)) {
                    // If both Options._g1650._g1668 and _g1670 are set, _g1668 is tested first and
                    // wins. The same order holds in the DateTime.Parse pass of _g1582.
                    if (Options._g1650._g1668)
                        _p0 = _g1003._g1005(_p0, posConvertToDateTime, "Convert.ToDateTime".Length, "java.time.LocalDateTime.parse");
                    else if (Options._g1650._g1670)
                        _p0 = _g1003._g1005(_p0, posConvertToDateTime, 1 + posClosingParen - posConvertToDateTime, "new java.util.Date(java.util.Date.parse(" + toDateTimeParam + "))");
                }
                else {
                    if (Options._g1650._g1668)
                        _p0 = _g1003._g1005(_p0, posConvertToDateTime, 1 + posClosingParen - posConvertToDateTime, "(java.time.LocalDateTime)" + toDateTimeParam);
                    else if (Options._g1650._g1670)
                        _p0 = _g1003._g1005(_p0, posConvertToDateTime, 1 + posClosingParen - posConvertToDateTime, "(java.util.Date)" + toDateTimeParam);
                }
            }
        }

        // Convert.ToDecimal goes through _g3174 with java.math.BigDecimal before the g1516 entries
        // get their closing _g1515 pass.
        Copyright_LorriVik_g3156._g3174(ref _p0, "Convert.ToDecimal", "java.math.BigDecimal", true);
        // _g1515 runs only while some "Convert." text is still present after the built-in passes.
        if (Copyright_LorriVik_g3686._g3740(_p0, "Convert.", 0, true) > -1) {
            foreach (_g1510 conversionReplacement in Copyright_LorriVik_g1516)
                conversionReplacement._g1515(ref _p0);
        }
    }
    private static void _g1582(ref string _p0) {
        if (_p0.IndexOf('.') == -1)
            return;

        // Each type's keyword, framework name and System-qualified name map to the same Java
        // method. Only the name changes; the argument list stays as written.
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "bool.Parse", "Boolean.parseBoolean", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "boolean.Parse", "Boolean.parseBoolean", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Boolean.Parse", "Boolean.parseBoolean", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Boolean.Parse", "Boolean.parseBoolean", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "byte.Parse", "Byte.parseByte", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Byte.Parse", "Byte.parseByte", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Byte.Parse", "Byte.parseByte", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "sbyte.Parse", "SByte.parseSByte", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "SByte.Parse", "SByte.parseSByte", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.SByte.Parse", "SByte.parseSByte", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "int.Parse", "Integer.parseInt", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Int32.Parse", "Integer.parseInt", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Int32.Parse", "Integer.parseInt", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "uint.Parse", "UInteger.parseUInt", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "UInt32.Parse", "UInteger.parseUInt", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.UInt32.Parse", "UInteger.parseUInt", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "long.Parse", "Long.parseLong", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Int64.Parse", "Long.parseLong", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Int64.Parse", "Long.parseLong", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "ulong.Parse", "ULong.parseULong", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "UInt64.Parse", "ULong.parseULong", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.UInt64.Parse", "ULong.parseULong", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "short.Parse", "Short.parseShort", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Int16.Parse", "Short.parseShort", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Int16.Parse", "Short.parseShort", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "ushort.Parse", "UShort.parseUShort", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "UInt16.Parse", "UShort.parseUShort", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.UInt16.Parse", "UShort.parseUShort", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "float.Parse", "Float.parseFloat", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Single.Parse", "Float.parseFloat", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Single.Parse", "Float.parseFloat", true, true);

        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "double.Parse", "Double.parseDouble", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "Double.Parse", "Double.parseDouble", true, true);
        _p0 = Copyright_LorriVik_g3686._g3734(_p0, "System.Double.Parse", "Double.parseDouble", true, true);

        foreach (string numericParseMethod in Copyright_LorriVik_g1581) {
            int posFormat = -1;
            while ((posFormat = Copyright_LorriVik_g3686._g3740(_p0, numericParseMethod + "(", posFormat + 1, true)) > -1) {
                if (App._g58)
                    return;
                int posOpeningParen = _p0.IndexOf('(', posFormat);
                int posClosingParen = _g382._g390(_p0, posOpeningParen);
                if (posClosingParen > -1) {
                    string numericTypeToStringParams = _g382._g388(_p0, posOpeningParen, posClosingParen);
                    if (numericTypeToStringParams.Length > 0) {
                        string[] numericTypeToStringParamsArray = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(numericTypeToStringParams, ',', false);
                        if (numericTypeToStringParamsArray.Length == 2) {
                            if (numericTypeToStringParamsArray[1].Contains("NumberStyles")) {
                                string numberStylesArg = numericTypeToStringParamsArray[1].Trim();
                                // Only the HexNumber style is handled, and it is replaced by a
                                // radix of 16. For example, the argument list "s,
                                // NumberStyles.HexNumber" becomes "s, 16". Any other NumberStyles
                                // value is left as written.
                                if (numberStylesArg == "System.Globalization.NumberStyles.HexNumber" || numberStylesArg == "NumberStyles.HexNumber") {
                                    numericTypeToStringParams = numericTypeToStringParamsArray[0].Trim() + ", 16";
                                    // The span starts just after '(' and is posClosingParen -
                                    // posOpeningParen - 1 long. For "X(a, b)", with '(' at 1 and
                                    // ')' at 6, that is 4 characters, exactly "a, b", so both
                                    // parentheses survive.
                                    _p0 = _g1003._g1005(_p0, posOpeningParen + 1, posClosingParen - posOpeningParen - 1, numericTypeToStringParams);
                                }
                            }
                            else {
                                // A second argument without NumberStyles becomes the format of a
                                // String.Format call, with the two arguments swapped: "value, fmt"
                                // becomes "String.Format(fmt, value)". This is skipped when
                                // DateTimeStyles appears anywhere in the argument text.
                                if (!numericTypeToStringParams.Contains("DateTimeStyles"))
                                    _p0 = _g1003._g1005(_p0, posOpeningParen + 1, posClosingParen - posOpeningParen - 1, "String.Format(" + numericTypeToStringParamsArray[1].Trim() + ", " + numericTypeToStringParamsArray[0].Trim() + ")");
                            }
                        }
                    }
                }
            }
        }
        // The whole date block is skipped unless one of the two options is set.
        if ((Options._g1650._g1668) || (Options._g1650._g1670)) {
            // First, the text java.time.LocalDateTime.Parse (or java.util.Date.Parse under _g1670)
            // is turned into DateTime.Parse. The loop below then treats it the same as a
            // DateTime.Parse written in the source.
            if (Options._g1650._g1668)
                _p0 = Copyright_LorriVik_g3686._g3734(_p0, "java.time.LocalDateTime.Parse", "DateTime.Parse", true, true);
            else if (Options._g1650._g1670)
                _p0 = Copyright_LorriVik_g3686._g3734(_p0, "java.util.Date.Parse", "DateTime.Parse", true, true);
            int posDateTimeparse = -1;
            while ((posDateTimeparse = Copyright_LorriVik_g3686._g3740(_p0, "DateTime.Parse(", posDateTimeparse + 1, true)) > -1) {
                if (App._g58)
                    return;
                int posOpeningParen = _p0.IndexOf('(', posDateTimeparse);
                int posClosingParen = _g382._g390(_p0, posOpeningParen);
                if (posClosingParen > -1) {
                    string dateTimeParseArg = _g382._g388(_p0, posOpeningParen, posClosingParen);
                    if (dateTimeParseArg.Length > 0) {
                        // Only single-argument calls are rewritten. DateTime.Parse(s) becomes
                        // java.time.LocalDateTime.parse(s) under _g1668, or new
                        // java.util.Date(java.util.Date.parse(s)) under _g1670. Overloads with a
                        // provider or styles keep their C# form.
                        if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(dateTimeParseArg, ',', false).Length == 1) {
                            if (Options._g1650._g1668)
                                _p0 = _g1003._g1005(_p0, posDateTimeparse, 1 + posClosingParen - posDateTimeparse, "java.time.LocalDateTime.parse(" + dateTimeParseArg + ")");
                            else if (Options._g1650._g1670)
                                _p0 = _g1003._g1005(_p0, posDateTimeparse, 1 + posClosingParen - posDateTimeparse, "new java.util.Date(java.util.Date.parse(" + dateTimeParseArg + "))");
                        }
                    }
                }
            }
        }
    }
}
