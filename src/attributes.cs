// A player's attributes; also the per-position selection weights.
public struct attributes
{
	/// <summary>
	/// Every field except age is a float. The draft scouting code fills each one from the database
	/// column of the same name with Convert.ToSingle.
	/// </summary>
	public float acceleration;
	public float agility;
	public float awareness;
	public float bodyfat;
	public float breaktackle;
	public float discipline;
	public float elusiveness;
	public float fend;
	public float finesse;
	public float fitness;
	public float form;
	public float goalkicking;
	public float handling;
	/// <summary>
	/// Scouting penalises heights below 200 and weights above 90 in stacked steps, and it also
	/// divides weight by height.
	/// </summary>
	public float height;
	public float highball;
	public float injury;
	public float kicking;
	public float leadership;
	public float lineoutjumping;
	public float lineoutthrow;
	public float offloads;
	public float passing;
	public float rucking;
	public float scrummaging;
	public float speed;
	public float strength;
	public float tackling;
	public float weight;
	public int age;
}
