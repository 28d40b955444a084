/*
 * Pairs a pier kind with a span length and an optional label, storing the kind as the nested
 * enum's int value.
 */
namespace DalbeDex {

    public struct PierWithProlet {
        public enum Type { PPO, SPO, PSNO }
        public int oporaType;
        public double prolet;
        public string obozn;
        public PierWithProlet(Type oporaType, double prolet) {
            this.oporaType = (int)oporaType;
            this.prolet = prolet;
            // Empty, not null, when no label is given.
            this.obozn = "";
        }
        public PierWithProlet(Type oporaType, double prolet, string obozn) {
            this.oporaType = (int)oporaType;
            this.prolet = prolet;
            this.obozn = obozn;
        }
    }
}
