/// <summary>
/// Stands in for the host game's reading of the tables in ModSingleData: the game itself is not on
/// these machines. For every row of one table it prints the title, unlock flag, races, prize,
/// rivals, rank and the description in one language, as the class's doc comments say to read them.
/// </summary>
public static class Program
{
	/// <summary>
	/// Description languages in column order, from column 8 on.
	/// </summary>
	static readonly string[] Languages = { "jp", "en", "tw", "cn", "kr" };

	/// <summary>
	/// Reads TABLE (gp, qr or ra) and LANGUAGE; prints a usage line and returns 2 when either is
	/// missing or unknown.
	/// </summary>
	public static int Main(string[] args)
	{
		string[,,] table = args.Length < 1 ? null
			: args[0] == "gp" ? ModSingleData._modGPData
			: args[0] == "qr" ? ModSingleData._modQRData
			: args[0] == "ra" ? ModSingleData._modRAData
			: null;
		int language = args.Length < 2 ? -1 : System.Array.IndexOf(Languages, args[1]);
		if (table == null || language < 0)
		{
			System.Console.Error.WriteLine("usage: dotnet run --project example -- gp|qr|ra jp|en|tw|cn|kr");
			return 2;
		}
		// Only the grand prix table holds two-digit pairs, one per race; the others hold one code.
		bool pairs = args[0] == "gp";
		for (int g = 0; g < table.GetLength(0); g++)
		{
			for (int r = 0; r < table.GetLength(1); r++)
			{
				string courses = table[g, r, 2];
				string laps = table[g, r, 3];
				string[] ids = table[g, r, 6].Split(',');
				System.Console.WriteLine($"[{g},{r}] {table[g, r, 0]}");
				System.Console.WriteLine($"\tunlock: {table[g, r, 1]}");
				for (int i = 0; i < (pairs ? courses.Length / 2 : 1); i++)
				{
					string course = pairs ? courses.Substring(2 * i, 2) : courses;
					string lap = pairs ? laps.Substring(2 * i, 2) : laps;
					System.Console.WriteLine($"\trace: course {course}, lap {lap}");
				}
				System.Console.WriteLine($"\tprize: {table[g, r, 4]}");
				for (int i = 0; i < ids.Length; i++)
				{
					System.Console.WriteLine($"\trival: {ids[i]}, strength {table[g, r, 5].Substring(2 * i, 2)}");
				}
				System.Console.WriteLine($"\trank: {table[g, r, 7]}");
				System.Console.WriteLine($"\tdescription: {table[g, r, 8 + language]}");
			}
		}
		return 0;
	}
}
