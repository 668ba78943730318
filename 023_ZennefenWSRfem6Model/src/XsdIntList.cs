namespace Zennefen.WS.Rfem6.Model {
    // The list form ("3 7 12") of the int lists in the data classes added beside the generated
    // ones. It converts as their *_string members do: a null array is written as an empty string,
    // and tokens that do not parse as int are dropped when reading.
    internal static class XsdIntList {
        
        internal static string Format(int[] values) {
            if ((values != null)) {
                return string.Join(" ", values);
            }
            return string.Empty;
        }
        
        internal static int[] Parse(string value) {
            System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
            foreach (string token in (value ?? string.Empty).Split(' ')) {
                int parsed;
                if (int.TryParse(token, out parsed)) {
                    values.Add(parsed);
                }
            }
            return values.ToArray();
        }
    }
}
