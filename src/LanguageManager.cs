/// <summary>
/// Loads Language.json from the program's base directory in Awake and returns its string values by
/// key.
/// </summary>
internal class LanguageManager : UnityEngine.MonoBehaviour
{
	private LitJson.JsonData langData;

	void Awake()
	{
		this.langData = LitJson.JsonMapper.ToObject(System.IO.File.ReadAllText(System.AppContext.BaseDirectory + "Language.json"));
	}

	public string getLangData(string key)
	{
		return (string)this.langData[key];
	}
}
