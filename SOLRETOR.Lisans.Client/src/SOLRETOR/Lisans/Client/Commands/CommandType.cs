/*
 * A fixed set of command kinds: the constructor is private, so the only instances are the two
 * static fields.
 */
namespace SOLRETOR.Lisans.Client.Commands
{
	public class CommandType
	{
		public string Name { get; }

		private CommandType(string name)
		{
			Name = name;
		}

		public static CommandType License = new CommandType("License");
		public static CommandType GetSettings = new CommandType("Getsetting");
	}
}
