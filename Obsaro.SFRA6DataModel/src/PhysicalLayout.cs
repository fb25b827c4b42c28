/*
 * Declares PhysicalLayout, a public class with no members of its own.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{	
	public class PhysicalLayout
	{
    }
}
