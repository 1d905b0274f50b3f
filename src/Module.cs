/*
 * Id and Name pair whose values only Module itself can read.
 */
namespace PrinoRia
{
    public class Module
    {
		public string Id { set; private get; }
		public string Name { set; private get; }
    }
}
