/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
namespace HesiodObjects {
    public class Placeholder {
        public Placeholder() {
        }
    }
}
