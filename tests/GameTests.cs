/*
 * Drives the program's entry point with argument strings and checks the resulting scene.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    static void Run(string args) => typeof(Draggable).Assembly.EntryPoint.Invoke(null, new object[] { args.Split(' ') });

    [Fact]
    public void Drag()
    {
        Run("");
        var piece = GameObject.Find("1");
        // The press is one unit right of piece 1 at (3, -5), so expecting (5, -1) for mouse (6,
        // -1) means the piece keeps that offset.
        Input.mousePosition = new(4, -5, 0);
        piece.SendMessage("OnMouseDown");
        Input.mousePosition = new(6, -1, 0);
        piece.SendMessage("Update");
        Assert.Equal(10, piece.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(new(1.15f), piece.transform.localScale);
        Assert.Equal(new(5, -1, 0), piece.transform.position);
    }

    [Fact]
    public void Miss()
    {
        // Piece 1 is dropped on holder 2h at (6, 0), not on its own holder, and is expected back
        // at its start.
        Run("1 6 0");
        var piece = GameObject.Find("1").transform;
        Assert.Equal(Vector3.One, piece.localScale);
        Assert.Equal(new(3, -5, 0), piece.position);
    }

    [Fact]
    public void Place()
    {
        Run("2 6 0.5 2 20 20");
        var piece = GameObject.Find("2").transform;
        Assert.Equal(0.075f, piece.position.Y, 1e-4f);
        Assert.Equal(new(1.5f), piece.localScale);
        Assert.Equal(new(6, 0, 0), GameObject.scene[^1].transform.position);
    }

    [Fact]
    public void Win()
    {
        // Three of four pieces on their holders must not win; each Run clears the scene first.
        Run("1 3 0 2 6 0 3 9 0");
        Assert.False(GameObject.Find("YouWinScreen").activeSelf);
        Run("1 3 0 2 6 0 3 9 0 4 12 0");
        Assert.True(GameObject.Find("YouWinScreen").activeSelf);
    }
}
