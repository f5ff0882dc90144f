/*
 * Drives the game from text commands: Main opens a prefs file (the first argument or
 * playerprefs.txt), registers the level builders, loads level 0 and then passes each line from
 * standard input to Commands.Execute until input ends, saving prefs at the end. Execute first
 * matches keyword commands (frames, count, key, drag), then method calls, assignments and reads
 * written as Type.path. Type names are resolved by reflection over two assemblies. Paths are split
 * into member and index steps that Get and Set walk, and results and errors are printed to the
 * same writer.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>The start: loads level 0 and follows typed commands (see README) until input ends.</summary>
public static class Program
{
	public static void Main(string[] args)
	{
		EngineHost.Reset(args.Length > 0 ? args[0] : "playerprefs.txt");
		Scenes.Register();
		EngineHost.LoadLevel(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Commands.Execute(line, Console.Out);
		// Execute catches every exception, so the loop ends only when ReadLine returns null at end
		// of input, and only then are prefs saved.
		PlayerPrefs.Save();
	}
}

public static class Commands
{
	/// <summary>
	/// FindType searches these assemblies in this order, so a game type hides an engine type with
	/// the same simple name.
	/// </summary>
	static readonly Assembly[] assemblies = { typeof(AccountChoice).Assembly, typeof(GameObject).Assembly };

	public static void Execute(string line, TextWriter output)
	{
		// Everything from the first '#' on is dropped, so "frames 5 # wait" runs as "frames 5" and
		// a line that is only a comment does nothing.
		line = line.Split('#')[0].Trim();
		if (line.Length == 0) return;
		try
		{
			// Keyword forms match only with the right word count; "frames" alone falls through to
			// the patterns, matches none of them and reports "unknown command".
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Match m;
			if (words[0] == "frames" && words.Length == 2)
				Frames(int.Parse(words[1]));
			else if (words[0] == "count" && words.Length == 2)
				output.WriteLine(EngineHost.Objects.Count(g => g.activeInHierarchy && g.GetComponent(FindType(words[1])) != null));
			else if (words[0] == "key" && words.Length == 2)
				Input.Pressed.Add(Enum.Parse<KeyCode>(words[1]));
			else if (words[0] == "drag" && (words.Length == 3 || words.Length == 4))
				Drag(words[1], float.Parse(words[2], CultureInfo.InvariantCulture), words.Length == 4 ? float.Parse(words[3], CultureInfo.InvariantCulture) : 0);
			else if ((m = Regex.Match(line, @"^(\w+)\.(\w+)\((.*)\)$")).Success)
				Call(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value.Trim(), output);
			else if ((m = Regex.Match(line, @"^(\w+)\.([\w\.\[\]]+)\s*=\s*(.*)$")).Success)
				Set(Target(m.Groups[1].Value, out Type type), type, Steps(m.Groups[2].Value), m.Groups[3].Value.Trim());
			else if ((m = Regex.Match(line, @"^(\w+)\.([\w\.\[\]]+)$")).Success)
				output.WriteLine(Show(Get(Target(m.Groups[1].Value, out Type type), type, Steps(m.Groups[2].Value))));
			else
				throw new FormatException("unknown command");
		}
		catch (Exception e)
		{
			// Reflection wraps exceptions from invoked methods and property getters in
			// TargetInvocationException, so the inner exception is shown to give the real message.
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			// A failing line prints one error and the session goes on.
			output.WriteLine("error: " + line + ": " + e.Message);
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) EngineHost.Frame();
	}

	/// <summary>Presses the pointer on the object, moves it over 10 frames, releases it.</summary>
	static void Drag(string path, float dx, float dy)
	{
		object target = Get(Target(path.Split('.')[0], out Type type), type, Steps(path.Substring(path.IndexOf('.') + 1)));
		// The path may end on a GameObject or on a component; a component is replaced by its
		// GameObject.
		PointerInputModule.Pointer.pointerDrag = target as GameObject ?? ((Component)target).gameObject;
		Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Input.Held.Add(KeyCode.Mouse0);
		// One frame with the button held comes before any movement, so the press is seen at the
		// start point.
		Frames(1);
		for (int i = 0; i < 10; i++)
		{
			// Each of the 10 frames moves a tenth of the distance, e.g. dx 200 moves 20 per frame
			// and 200 in total.
			Input.mousePosition += new Vector3(dx / 10, dy / 10, 0);
			Frames(1);
		}
		PointerInputModule.Pointer.pointerDrag = null;
		Input.Held.Remove(KeyCode.Mouse0);
		// The drag object is cleared and the button released before this last frame, so that frame
		// sees the release.
		Frames(1);
	}

	static Type FindType(string name)
	{
		// Only the simple name is compared, not the namespace, and the first match in assembly
		// order wins.
		return assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name) ?? throw new ArgumentException("no type " + name);
	}

	/// <summary>The scene's first component of the type, or null for a static class.</summary>
	static object Target(string typeName, out Type type)
	{
		type = FindType(typeName);
		// For a type that is not a component the target is null, so only static members can be
		// read, set or called through it.
		if (!typeof(Component).IsAssignableFrom(type)) return null;
		Type t = type;
		// Unlike count, this does not check activeInHierarchy: the first object in
		// EngineHost.Objects order that has the component wins, even if it is inactive.
		return EngineHost.Objects.Select(g => g.GetComponent(t)).FirstOrDefault(c => c != null) ?? throw new ArgumentException("no " + typeName + " in the scene");
	}

	static string[] Steps(string path)
	{
		// Dots are dropped and index steps keep their brackets, e.g. "GUIR[2].sizeDelta" gives
		// "GUIR", "[2]", "sizeDelta".
		return Regex.Matches(path, @"\w+|\[\d+\]").Select(s => s.Value).ToArray();
	}

	static MemberInfo Member(Type type, string name)
	{
		// Each base type is searched with DeclaredOnly, from the most derived up, so a field that
		// hides a base member is found first; methods are ignored.
		for (Type t = type; t != null; t = t.BaseType)
		{
			MemberInfo member = t.GetMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
				.FirstOrDefault(mi => mi is FieldInfo || mi is PropertyInfo);
			if (member != null) return member;
		}
		throw new ArgumentException("no member " + name);
	}

	static object Step(object obj, Type type, string step)
	{
		if (step.StartsWith("[")) return ((IList)obj)[int.Parse(step.Trim('[', ']'))];
		MemberInfo member = Member(type, step);
		return member is FieldInfo f ? f.GetValue(obj) : ((PropertyInfo)member).GetValue(obj);
	}

	static object Get(object obj, Type type, string[] steps)
	{
		foreach (string step in steps)
		{
			obj = Step(obj, type, step);
			// The next step searches the runtime type of the value, not its declared type, so
			// members of a subclass stored in a base-typed field can be reached.
			type = obj?.GetType();
		}
		return obj;
	}

	/// <summary>Sets the last step and writes each struct on the way back into its holder.</summary>
	static void Set(object obj, Type type, string[] steps, string text)
	{
		// For "a.pos.x = 5" with pos a struct, Step returns a boxed copy of pos, x is set inside
		// that box, and the box is then assigned back to pos. Without that write-back the change
		// would be lost. Reference-type children are changed in place and are not written back.
		string step = steps[0];
		if (steps.Length > 1)
		{
			object child = Step(obj, type, step);
			Set(child, child.GetType(), steps.Skip(1).ToArray(), text);
			if (child.GetType().IsValueType) Assign(obj, type, step, _ => child);
			return;
		}
		Assign(obj, type, step, t => Convert(text, t));
	}

	static void Assign(object obj, Type type, string step, Func<Type, object> value)
	{
		if (step.StartsWith("["))
		{
			IList list = (IList)obj;
			// Element type comes from the first generic argument, e.g. int for List<int>; arrays
			// and non-generic lists get object, so the text is stored as a string.
			Type itemType = list.GetType().IsGenericType ? list.GetType().GetGenericArguments()[0] : typeof(object);
			list[int.Parse(step.Trim('[', ']'))] = value(itemType);
		}
		else if (Member(type, step) is FieldInfo f) f.SetValue(obj, value(f.FieldType));
		else if (Member(type, step) is PropertyInfo p) p.SetValue(obj, value(p.PropertyType));
	}

	static object Convert(string text, Type type)
	{
		// Surrounding quotes are removed, so "\"a b\"" gives a b; a lone quote character is kept
		// as it is.
		if (text.Length > 1 && text.StartsWith("\"") && text.EndsWith("\"")) text = text.Substring(1, text.Length - 2);
		if (type == typeof(string) || type == typeof(object)) return text;
		// Enum.Parse accepts member names or numbers, and names are case-sensitive.
		if (type.IsEnum) return Enum.Parse(type, text);
		// Invariant culture means "1.5" parses as 1.5 in any locale; types that are not
		// IConvertible, such as Vector3, throw InvalidCastException.
		return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static void Call(string typeName, string methodName, string arg, TextWriter output)
	{
		object target = Target(typeName, out Type type);
		// Any non-empty text is one argument and commas are not split, so "A.M(1, 2)" looks for a
		// one-parameter M and passes it "1, 2".
		int count = arg.Length == 0 ? 0 : 1;
		// Overloads are tried in reflection order, and one whose parameter cannot be converted
		// from the text is skipped: with M(int) and M(string), the text "abc" fails int and goes
		// to string.
		foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
			.Where(mi => mi.Name == methodName && mi.GetParameters().Length == count))
		{
			object[] args;
			try { args = count == 0 ? new object[0] : new[] { Convert(arg, method.GetParameters()[0].ParameterType) }; }
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException) { continue; }
			object result = method.Invoke(method.IsStatic ? null : target, args);
			// Void methods print nothing; a null result prints "null".
			if (method.ReturnType != typeof(void)) output.WriteLine(Show(result));
			return;
		}
		throw new ArgumentException("no method " + methodName + " taking " + count + " argument(s)");
	}

	static string Show(object value)
	{
		if (value == null) return "null";
		// Lists print recursively in brackets, e.g. a List<int> of 1 and 2 prints "[1, 2]".
		if (value is IList list && !(value is string)) return "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]";
		return System.Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
