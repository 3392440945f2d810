// Stand-in for Unity's Material: a blank placeholder, as there is no renderer.
namespace UnityEngine;

public class Material : Object { }
