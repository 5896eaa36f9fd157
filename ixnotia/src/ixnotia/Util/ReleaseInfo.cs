/*
 * Static console and file logging helpers. Most methods check IsDebugMode first, and since it
 * returns true every such branch prints; TracePrint and WriteDebugFile skip the check. The
 * named-color helpers and PrintWaring pass a color name to Write(string, string), which turns it
 * into a ConsoleColor through GetColor and hands both to Write(string, ConsoleColor). Write(int)
 * emits ANSI escape sequences instead, and WriteColor uses each string both as text and as a color
 * name. None of the Write paths end the line, so consecutive calls build up one line with space
 * separators.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;


namespace ixnotia.Util
{
    public class ReleaseInfo
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDebugMode(){
            // Returns true unconditionally, so every IsDebugMode guard in this class lets its
            // output through.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintType(System.Object obj)
        {
            if (IsDebugMode())
            {
                // A null obj throws NullReferenceException at GetType. The type name goes out
                // through Write(string) in white with a trailing space and no newline.
                var tp = obj.GetType();
                ReleaseInfo.Write(tp+"");
                return;
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(string strLog){
            if (IsDebugMode()){
                Console.WriteLine(strLog);     
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(string[] arr, string strTip = "Array对象"){
            if (IsDebugMode()){
                // An empty array prints only the fixed message and no header; otherwise the tip is
                // printed, then each element as tip[index]:value, e.g. {"a","b"} with tip T prints
                // T, T[0]:a, T[1]:b. A null array throws at Length.
                if (arr.Length < 1){
                    Console.WriteLine("数组长度为0");
                }else{
                    Console.WriteLine(strTip);     
                    for (int i = 0; i < arr.Length; i++){
                        Console.WriteLine(strTip+"[" + i + "]:" + arr[i]);     
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(List<string> lst, string strTip = "ArrayList对象"){
            if (IsDebugMode()){
                // Same empty check and tip[index]:value layout as the array overload.
                if (lst.Count < 1){
                    Console.WriteLine("集合长度为0");
                }else{
                    Console.WriteLine(strTip);     
                    for (int i = 0; i < lst.Count; i++){
                        Console.WriteLine(strTip+"[" + i + "]:" + lst[i]);     
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(List<int> lst, string strTip = "ArrayList对象"){
            if (IsDebugMode()){
                if (lst.Count < 1){
                    Console.WriteLine("集合长度为0");
                }else{
                    Console.WriteLine(strTip);     
                    for (int i = 0; i < lst.Count; i++){
                        Console.WriteLine(strTip+"[" + i + "]:" + lst[i]);     
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(NameValueCollection nvCol, string strTip = "NameValueCollection对象"){
            if (IsDebugMode()){
                if (nvCol.Count < 1){
                    Console.WriteLine("集合长度为0");
                }else{
                    Console.WriteLine(strTip);     
                    NameValueCollection mNvCol = nvCol;
                    // Keys and values are read by index; for a key added several times Get(index)
                    // returns its values joined by commas, so a=1 and a=2 print as one line a=1,2.
                    // Unlike the list overloads, the tip is not prefixed to each line.
                    for (int iLoop = 0; iLoop < nvCol.Count; iLoop ++)
                        Console.WriteLine(mNvCol.GetKey(iLoop) + "=" + mNvCol.Get(iLoop));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Hashtable hashTbl, string strTip = "Hashtable对象"){
            if (IsDebugMode()){
                if (hashTbl.Count < 1){
                    Console.WriteLine("集合长度为0");
                }else{
                    Console.WriteLine(strTip);     
                    // Hashtable defines no enumeration order, so lines need not follow insertion
                    // order.
                    foreach(DictionaryEntry de in  hashTbl){
                        Console.WriteLine(de.Key +"="+de.Value);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(HashSet<string> hashSet, string strTip = "Hashtable对象"){
            if (IsDebugMode()){
                if (hashSet.Count < 1){
                    Console.WriteLine("集合长度为0");
                }else{
                    Console.WriteLine(strTip);     
                    // Each element is printed alone on its line, with no index or key=value form;
                    // the default tip reuses the Hashtable label.
                    foreach(var key in  hashSet){
                        Console.WriteLine(key );
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Dictionary<string, object> dct, string strTip = "Dictionary对象"){
            if (IsDebugMode()){
                if (dct.Count < 1){
                    Console.WriteLine("集合长度为0");
                }else{
                    Console.WriteLine(strTip);     
                    // Each key is looked up again through the indexer; a null value prints as key=
                    // with nothing after it.
                    foreach(var key in  dct.Keys){
                        Console.WriteLine(key +"="+dct[key]);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Dictionary<string, string> dct,  string title="Dictionary对象"){
            if (IsDebugMode()){
                if (dct.Count < 1){
                    Console.WriteLine("集合长度为0");
                }else{
                    Console.WriteLine(title);     
                    foreach(var key in  dct.Keys){
                        Console.WriteLine(key +"="+dct[key]);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(BigParam bigParam, string title="BigParam对象"){
            if (IsDebugMode()){
              // Prints the title with a colon, then the object's ToString text, then a blank line;
              // a null bigParam gives an empty line.
              Console.WriteLine(title+":");
              Console.WriteLine(bigParam);
              Console.WriteLine();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print(Exception e)
        {
            if (IsDebugMode())
            {
                // Exception.ToString includes type, message, inner exceptions and stack trace; the
                // blank line separates consecutive entries.
                Console.WriteLine(e);
                Console.WriteLine();
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TracePrint(Exception ex)
        {
            // Runs without an IsDebugMode check. Passing true to StackTrace asks for file and line
            // data, which exists only when symbol files are present; otherwise GetFileName returns
            // null and GetFileLineNumber returns 0.
            Console.WriteLine(ex);
            StackTrace st = new StackTrace(ex, true);
            StackFrame[] frames = st.GetFrames();
            foreach (var t in frames)
            {
                Console.WriteLine("File:{0}, method:{1}, Line:{2}",
                    t.GetFileName(), t.GetMethod(), t.GetFileLineNumber());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static   void WriteDebugFile(string text, string logName)
        {
            // Also unguarded. The folder is relative to the current working directory and named by
            // the local date in yyyyMMdd form, giving one folder per day; CreateDirectory builds a
            // missing log parent as well.
            var dir = "./log/" + DateTime.Now.ToString("yyyyMMdd");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            {
                var filePath = dir + "/test.txt";
                // Every entry goes to the shared test.txt and is also appended to a file named
                // after logName. No newline is added, so callers must supply their own.
                File.AppendAllText(filePath, text);
            }

            {
                // logName becomes part of the file name, so characters that are invalid in a path make
                // AppendAllText throw.
                var filePath = dir + "/" + logName + ".txt";
                File.AppendAllText(filePath, text);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintWaring(string text){
            if (IsDebugMode()){
                // GetColor maps "red" to ConsoleColor.Red, so this prints the text in red with one
                // trailing space and no newline.
                Write(text, "red");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(int value, string color = "white"){
            if (IsDebugMode())
            {
                var colorCode = "";
                // Names match exactly and case-sensitively; "R" selects yellow here, while
                // GetColor maps it to DarkYellow.
                if (color == "DarkGreen" || color == "Green" || color == "green" || color == "g")
                {
                    colorCode = "32";
                }else if (color == "red" || color == "Red" || color == "r")
                {
                    colorCode = "31";
                }else if (color == "yellow" || color == "Yellow" || color == "R")
                {
                    colorCode = "33";
                }
                else if (color == "blue" || color == "Blue" || color == "b")
                {
                    colorCode = "34";
                }
                else if (color == "white" || color == "White" || color == "w")
                {
                    // The sentinel marks plain output with no escape codes. Any unmatched name
                    // leaves colorCode empty and falls into the escape branch.
                    colorCode = "seed";
                }



                if (colorCode == "seed"){
                    // Plain write of the number, with no escape codes and no trailing space.
                    Console.Write(value);
                }
                else
                {
                    var centerStr = value+"";
                    var escaped = "\u001B[";
                    // Builds an ANSI SGR sequence: color code plus ;1 for bold, then a reset after
                    // the value. For value 5 and color "g" the output is ESC[32;1m5ESC[0m; an
                    // unmatched name gives ESC[;1m5ESC[0m. No trailing space is added, unlike the
                    // string overloads.
                    escaped = escaped + colorCode + ";1m";

                    escaped = escaped + centerStr + "\u001B[0m";
                    Console.Write(escaped);
                }
            }

        }
                [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithColor(object obj, ConsoleColor color=ConsoleColor.White){
            if (IsDebugMode()){
                Console.ForegroundColor = color;
                // obj+"" turns null into an empty string, so a null obj writes nothing. ResetColor
                // restores the console defaults, not the color in effect before the call.
                Console.Write(obj+"");
                Console.ResetColor();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(uint value, string color = "white")
        {
            if (IsDebugMode())
            {
                // In C#'s default unchecked context values above int.MaxValue wrap to negatives,
                // e.g. uint.MaxValue prints -1.
                Write((int)value, color);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string text, string color = "white"){
            if (IsDebugMode()){
                ConsoleColor cc = new ConsoleColor();
                // GetColor throws for unknown names, so an unrecognised color makes this Write throw
                // instead of printing.
                cc = GetColor(color);
                Write(text, cc);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string text, ConsoleColor color){
            if (IsDebugMode()){
                // Both branches set the color, write the text plus one trailing space and reset;
                // no newline is written, so consecutive calls share a line.
                if (color == ConsoleColor.White){
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.Write(text+" ");
                    Console.ResetColor();
                }else{
                    Console.ForegroundColor = color;
                    Console.Write(text+" ");
                    Console.ResetColor();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteEx(string text, params object[] args){
            if (IsDebugMode()){
                Write(text,"red");
                string txt = "";
                // The opening parenthesis is added only with the first argument, so args (1, 2)
                // give "(1,2)" while no args give just ")". The text goes out in red, the argument
                // list in white.
                for (int i = 0; i < args.Length; i++)
                {
                    if (i == 0)
                    {
                        txt += "(" + args[i];
                    }else{
                        txt += "," + args[i];
                    }
                }
                txt += ")";

                Write(txt);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGreen(string text){
            // These color helpers carry no IsDebugMode check of their own; Write(string, string)
            // applies it.
            Write(text,"green");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBlue(string text){
            Write(text,"blue");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteYellow(string text)
        {
            Write(text, "yellow");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBrown(string text)
        {
            // Writes the same ConsoleColor.Yellow as WriteYellow.
            Write(text, "yellow");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRed(string text)
        {
            Write(text, "red");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRedEx(string text, params object[] args){
            if (IsDebugMode()){
                WriteEx(text, args);
		        // WriteRed("") adds a single red space after WriteEx's output, still without a
		        // newline.
		        ReleaseInfo.WriteRed("");
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithTid(string text, ConsoleColor color = ConsoleColor.White){
            if (IsDebugMode()){
                // Every piece is a separate Write with its own trailing space and nothing ends the
                // line; with text msg on thread 7 the white case prints "msg  TID:7. " then a red
                // space. In the colored case an extra space precedes the TID, which alone takes
                // the chosen color.
                if (color == ConsoleColor.White){
                    Write(text);
                    Write(" TID:"+ Thread.CurrentThread.ManagedThreadId+".");
                    WriteRed("");
                }else{
                    Write(text);
                    Write(" ");
                    Write(" TID:"+ Thread.CurrentThread.ManagedThreadId+".",color);
                    WriteRed("");
                    return;
                }
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithRedTid(string text){
            if (IsDebugMode()){
                // Passes red, so only the TID part appears in red.
                WriteWithTid(text, ConsoleColor.Red);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithYellowTid(string text)
        {
            if (IsDebugMode())
            {
                WriteWithTid(text, ConsoleColor.Yellow);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWithGreenTid(string text){
            if (IsDebugMode()){
                WriteWithTid(text, ConsoleColor.Green);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColor(params string[] arr){
            if (IsDebugMode()){
                // Starts on a fresh line. Each item is both the text and the color name looked up
                // by GetColor; null items are skipped.
                Console.WriteLine();

                foreach(var item in arr){
                    var str = item;
                    if (str == null){
                        continue;
                    }
                    ConsoleColor st;
                    try{
                        st = GetColor(str);
                    }catch(Exception ex){
                        // For an unknown name GetColor has already echoed it in red through
                        // WriteRedEx before throwing; here the exception text is printed, then the
                        // item itself in white with a trailing space.
                        Console.WriteLine("wr ex:"+ex);
                        Write(str);
                        continue;
                    }

                    Stopwatch watch = new Stopwatch();
                    watch.Start();

                    // Recognised names are printed as plain lines by Console.WriteLine, which
                    // leaves ForegroundColor unchanged, so the color only picks the branch; White
                    // alone goes through Write and stays on the current line.
                    switch(st){
                        case ConsoleColor.Red:
                            Console.WriteLine(str);
                            break;
                        case ConsoleColor.Magenta:
                            Console.WriteLine(str);
                            break;
                        case ConsoleColor.Yellow:
                            Console.WriteLine(str);
                            break;
                        case ConsoleColor.Cyan:
                            Console.WriteLine(str);
                            break;
                        case ConsoleColor.Green:
                            Console.WriteLine(str);
                            break;
                        case ConsoleColor.Blue:
                            Console.WriteLine(str);
                            break;
                        case ConsoleColor.Gray:
                            Console.WriteLine(str);
                            break;

                        case ConsoleColor.DarkYellow:
                            Console.WriteLine(str);
                            break;
                        case ConsoleColor.White:
                            Write(str,"white");
                            break;
                        default:

                            if (true){
                                long proc_time = -1;
                                watch.Stop();
                                proc_time = (long)watch.Elapsed.TotalMilliseconds;
                                   str = str + ":"+ Thread.CurrentThread.ManagedThreadId + " (" + proc_time + "ms)";
                            }
                            Write(str);
                            break;
                    }
                }

            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColor(string asset, string ord="---+", string  field="BLUE", string setup2="GREEN"
                                              , string x3 = "YELLOW")
        {
            if (IsDebugMode()){
                // Packs the five arguments in order; with only asset given, the defaults add
                // "---+" (DarkYellow), BLUE, GREEN and YELLOW, each printed as a line, while an
                // asset that is no color name takes the array overload's exception path.
                string[] str = new string[]{asset, ord, field, setup2,x3};
                WriteColor(str);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static ConsoleColor GetColor(string name){
            // Matching is exact and case-sensitive, so "Blue", "Yellow" and "White" reach the
            // default and throw although Write(int) accepts them. A null name also reaches the
            // default.
            switch(name){
                case "RED":
                    return ConsoleColor.Red;
                case "red":
                    return ConsoleColor.Red;
                case "Red":
                    return ConsoleColor.Red;
                case "green":
                    return ConsoleColor.Green;
                case "b":
                    return ConsoleColor.Blue;
                case "blue":
                    return ConsoleColor.Blue;
                case "g":
                    return ConsoleColor.Green;
                case "magenta":
                    return ConsoleColor.Magenta;
                case "yellow":
                    return ConsoleColor.Yellow;
                case "Green":
                    return ConsoleColor.Green;
                case "GREEN":
                    return ConsoleColor.Green;
                case "cyan":
                    return ConsoleColor.Cyan;
                case "BLUE":
                    return ConsoleColor.Blue;
                case "YELLOW":
                    return ConsoleColor.Yellow;
                case "CYAN":
                    return ConsoleColor.Cyan;

                case "MAGENTA":
                    return ConsoleColor.Magenta;
                case "Magenta":
                    return ConsoleColor.Magenta;


                case "DarkYellow":
                    return ConsoleColor.DarkYellow;    
                case "R":
                    return ConsoleColor.DarkYellow;    
                case "Y":
                    return ConsoleColor.DarkYellow;  
                case "---+":
                    return ConsoleColor.DarkYellow;  
   
                case "w":
                    return ConsoleColor.White;
                case "white":
                    return ConsoleColor.White;

                case "Gray":
                    return ConsoleColor.Gray;   
                case "GRAY":
                    return ConsoleColor.Gray;   
                case "gray":
                    return ConsoleColor.Gray;                       
                default:
                    // The name is echoed via WriteRedEx before the throw, so callers that catch
                    // still see it. WriteRedEx only looks up "red", so this does not recurse.
                    ReleaseInfo.WriteRedEx(name);
                    throw new Exception("unknown:"+name);
            }
        }

      
    }
}
