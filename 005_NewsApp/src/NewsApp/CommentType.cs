/*
 * Distinguishes a comment from a reply.
 */
namespace NewsApp
{
	public enum CommentType
	{
		Comment,
		Reply,
	}
}
