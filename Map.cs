/*
 * Removes tiles from a tilemap cell by cell and records each removed tile by cell, so ResetTilemap
 * can restore all of them and then empty the record.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public class Map : MonoBehaviour
{
    public Tilemap tilemap;
    Dictionary<Vector3Int, TileBase> removed = new();

    /// <summary>
    /// True when the bubble stands on a tile.
    /// </summary>
    public bool IsWall()
    {
        return tilemap.GetTile(tilemap.WorldToCell(FindObjectsOfType<Bubble>()[0].transform.position)) != null;
    }

    public void DeleteTile(Vector3 worldPosition)
    {
        Vector3Int cell = tilemap.WorldToCell(worldPosition);
        TileBase tile = tilemap.GetTile(cell);
        // Only non-empty cells are recorded, so deleting an already empty cell keeps the tile
        // saved for it earlier.
        if (tile != null)
            removed[cell] = tile;
        tilemap.SetTile(cell, null);
    }

    public void ResetTilemap()
    {
        foreach (var pair in removed)
            tilemap.SetTile(pair.Key, pair.Value);
        removed.Clear();
    }
}
