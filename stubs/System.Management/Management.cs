// Stand-in for System.Management and the deployment server (WMI namespace root\microsoftADS) that
// ADS.cs and BaseProperties.aspx.cs talk to: that server commands other machines and can't be had
// here, and Mono's own System.Management throws NotImplementedException for these calls. Only the
// members those two files call. The records that are put (Devices, DeviceHWAddrs, JobTemplates ...)
// are kept in memory for the life of the process, and the WQL they send (SELECT * FROM class,
// WHERE with = and LIKE joined by AND, quoted strings with \' and \\ escapes, numbers) is answered
// from them.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class ConnectionOptions
	{
		public string Username { get; set; }
		public string Password { get; set; }
	}

	public class ManagementScope
	{
		public ManagementScope(string path)
		{
			Options = new ConnectionOptions();
		}

		public ConnectionOptions Options { get; set; }
	}

	public class ManagementPath
	{
		public ManagementPath(string path)
		{
			Path = path;
		}

		public string Path { get; set; }
	}

	public class ObjectGetOptions
	{
	}

	public class ObjectQuery
	{
		public ObjectQuery(string query)
		{
			QueryString = query;
		}

		public string QueryString { get; set; }
	}

	/// <summary>
	/// The records that were put, by class name. A record's "Name" property is its key.
	/// </summary>
	internal static class Repository
	{
		internal static readonly Dictionary<string, List<Dictionary<string, object>>> Classes =
			new Dictionary<string, List<Dictionary<string, object>>>(StringComparer.OrdinalIgnoreCase);

		internal static List<Dictionary<string, object>> Records(string className)
		{
			List<Dictionary<string, object>> records;
			if (!Classes.TryGetValue(className, out records))
				Classes[className] = records = new List<Dictionary<string, object>>();
			return records;
		}

		internal static Dictionary<string, object> NewRecord()
		{
			return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// WQL compares strings without regard to case, and a number with its text.
		/// </summary>
		internal static bool Matches(object value, string op, string operand)
		{
			string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
			if (op == "=")
				return string.Equals(text, operand, StringComparison.OrdinalIgnoreCase);
			StringBuilder pattern = new StringBuilder("^");
			foreach (char c in operand)
				pattern.Append(c == '%' ? ".*" : c == '_' ? "." : Regex.Escape(c.ToString()));
			return Regex.IsMatch(text, pattern.Append("$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}
	}

	public class ManagementClass
	{
		private readonly string _className;

		public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
		{
			_className = path.Path;
		}

		public ManagementObject CreateInstance()
		{
			return new ManagementObject(_className, null);
		}
	}

	public class ManagementObject
	{
		private static readonly Regex KeyPath = new Regex(@"^(\w+)\.(\w+)\s*=\s*'((?:[^'\\]|\\.)*)'$");

		private readonly string _className;
		private readonly Dictionary<string, object> _values = Repository.NewRecord();
		private Dictionary<string, object> _stored;

		internal ManagementObject(string className, Dictionary<string, object> stored)
		{
			_className = className;
			_stored = stored;
			if (stored != null)
				foreach (KeyValuePair<string, object> value in stored)
					_values[value.Key] = value.Value;
		}

		/// <summary>
		/// Opens the record that a key path such as <c>Devices.Name='x'</c> names.
		/// </summary>
		public ManagementObject(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
		{
			Match key = KeyPath.Match(path.Path);
			if (!key.Success)
				throw new ArgumentException("Invalid object path: " + path.Path);
			_className = key.Groups[1].Value;
			string keyValue = Regex.Replace(key.Groups[3].Value, @"\\(.)", "$1");
			lock (Repository.Classes)
				_stored = Repository.Records(_className).Find(r => r.ContainsKey(key.Groups[2].Value) && Repository.Matches(r[key.Groups[2].Value], "=", keyValue));
			if (_stored == null)
				throw new InvalidOperationException("Not found: " + path.Path);
			foreach (KeyValuePair<string, object> value in _stored)
				_values[value.Key] = value.Value;
		}

		public object this[string propertyName]
		{
			get
			{
				object value;
				return _values.TryGetValue(propertyName, out value) ? value : null;
			}
			set { _values[propertyName] = value; }
		}

		/// <summary>
		/// Writes the object's values to its record; a new object whose Name is already a record's
		/// key replaces that record.
		/// </summary>
		public void Put()
		{
			lock (Repository.Classes)
			{
				List<Dictionary<string, object>> records = Repository.Records(_className);
				if (_stored == null && _values.ContainsKey("Name"))
					_stored = records.Find(r => r.ContainsKey("Name") && Repository.Matches(r["Name"], "=", Convert.ToString(_values["Name"], CultureInfo.InvariantCulture)));
				if (_stored == null)
				{
					_stored = Repository.NewRecord();
					records.Add(_stored);
				}
				_stored.Clear();
				foreach (KeyValuePair<string, object> value in _values)
					_stored[value.Key] = value.Value;
			}
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> _objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			_objects = objects;
		}

		public IEnumerator GetEnumerator()
		{
			return _objects.GetEnumerator();
		}
	}

	public class ManagementObjectSearcher
	{
		private static readonly Regex Select = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(.+?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex Condition = new Regex(@"\G\s*(\w+)\s*(=|like\b)\s*(?:'((?:[^'\\]|\\.)*)'|(-?\d+))\s*(?:(and)\b|$)", RegexOptions.IgnoreCase);

		private readonly ObjectQuery _query;

		public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
		{
			_query = query;
		}

		public ManagementObjectCollection Get()
		{
			Match select = Select.Match(_query.QueryString);
			if (!select.Success)
				throw new ArgumentException("Invalid query: " + _query.QueryString);

			// Each condition: property, operator, operand.
			List<string[]> conditions = new List<string[]>();
			string where = select.Groups[2].Value;
			for (int at = 0; at < where.Length; )
			{
				Match m = Condition.Match(where, at);
				if (!m.Success || (!m.Groups[5].Success && m.Index + m.Length < where.Length))
					throw new ArgumentException("Invalid query: " + _query.QueryString);
				string operand = m.Groups[3].Success ? Regex.Replace(m.Groups[3].Value, @"\\(.)", "$1") : m.Groups[4].Value;
				conditions.Add(new string[] { m.Groups[1].Value, m.Groups[2].Value.ToLowerInvariant(), operand });
				at = m.Index + m.Length;
			}

			List<ManagementObject> result = new List<ManagementObject>();
			lock (Repository.Classes)
			{
				foreach (Dictionary<string, object> record in Repository.Records(select.Groups[1].Value))
				{
					if (conditions.TrueForAll(c => record.ContainsKey(c[0]) && Repository.Matches(record[c[0]], c[1], c[2])))
						result.Add(new ManagementObject(select.Groups[1].Value, record));
				}
			}
			return new ManagementObjectCollection(result);
		}
	}
}
