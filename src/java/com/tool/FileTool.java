package com.tool;

import java.io.File;
import java.io.IOException;
import java.nio.charset.StandardCharsets;
import java.nio.file.Files;
import java.nio.file.Path;
import java.nio.file.Paths;
import java.nio.file.StandardCopyOption;
import java.util.stream.Stream;

public class FileTool {
    public static void copyFile(File sourceFile, File targetFile) throws IOException {
        Files.copy(sourceFile.toPath(), targetFile.toPath(), StandardCopyOption.REPLACE_EXISTING);
    }

    // Copies src's whole tree into dest: false where anything fails, such as a missing src.
    public static boolean copyFolder(String src, String dest) {
        Path from = Paths.get(src), to = Paths.get(dest);
        try (Stream<Path> tree = Files.walk(from)) {
            for (Path p : (Iterable<Path>) tree::iterator) {
                Path target = to.resolve(from.relativize(p));
                if (Files.isDirectory(p))
                    Files.createDirectories(target);
                else
                    Files.copy(p, target, StandardCopyOption.REPLACE_EXISTING);
            }
            return true;
        } catch (IOException e) {
            return false;
        }
    }

    public static boolean fileExists(String filePath) {
        return new File(filePath).exists();
    }

    public static long getFileBytes(String filePath) {
        return new File(filePath).length();
    }

    // The text after the last dot of the file's name, "" where it has none.
    public static String getFileExt(String filename) {
        String name = new File(filename).getName();
        int dot = name.lastIndexOf('.');
        return dot < 0 ? "" : name.substring(dot + 1);
    }

    public static byte[] loadFile(String filePath) {
        try {
            return Files.readAllBytes(Paths.get(filePath));
        } catch (IOException e) {
            return null;
        }
    }

    public static String loadTextFile(String filePath) {
        byte[] bytes = loadFile(filePath);
        return bytes == null ? null : new String(bytes, StandardCharsets.UTF_8);
    }

    public static boolean moveFolderFile(String oldPath, String newPath) {
        try {
            Files.move(Paths.get(oldPath), Paths.get(newPath));
            return true;
        } catch (IOException e) {
            return false;
        }
    }
}
