/*
 * Shared numeric tolerances, of which Triangle compares coordinates with DistEps, plus one library
 * file name.
 */
namespace Utils
{
    public class	Constants
    {
	public	const	string SplitManagedControlName = "ManagedControl.dll";

	public static double Eps = 0.0000001;
	public static double DistEps = 0.001;
	public static double AngEps = 0.0001;
        public static double Zero = 0.0001;
    }
}
